/*
 * Spawns obstacles from a fixed pool of five rock instances and sometimes spawns a pickup. Both
 * run every two seconds after a two-second delay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Generate : MonoBehaviour
{
    public GameObject rocks;
    public GameObject pickable;
    private List<GameObject> pool;
    private int pooledamount = 5;


    private void Start()
    {
        this.pool = new List<GameObject>();
        for (int i = 0; i < this.pooledamount; i++)
        {
            GameObject item = UnityEngine.Object.Instantiate<GameObject>(this.rocks);
            item.SetActive(false);
            this.pool.Add(item);
        }
        base.InvokeRepeating("CreateObstacle", 2f, 2f);
        base.InvokeRepeating("Pick", 2f, 2f);
    }

    private void CreateObstacle()
    {
        for (int i = 0; i < this.pool.Count; i++)
        {
            // The first inactive rock is reused, and if all five are active no obstacle is spawned
            // on this tick.
            if (!this.pool[i].activeInHierarchy)
            {
                this.pool[i].transform.position = new Vector3(base.transform.position.x, UnityEngine.Random.Range(-3.1f, -0.2f), base.transform.position.z);
                this.pool[i].transform.rotation = base.transform.rotation;
                this.pool[i].SetActive(true);
                break;
            }
        }
    }
    private void Pick()
    {
        // There is about an 8% chance per tick (values above 0.92), and only while
        // StateManager.running is false.
        if ((UnityEngine.Random.Range(0.0f, 1.0f) > 0.92f) && (!StateManager.running))
        {
            Instantiate(pickable, transform.position, Quaternion.identity);
        }
    }
}
