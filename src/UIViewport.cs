/*
 * Fits this camera's viewport to the screen rectangle between two world-space markers seen by a
 * source camera, and scales its orthographic size with the rectangle's height. The camera is
 * disabled while the top-left marker is inactive.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public float fullSize = 1f;
    private Camera mCam;
    public Transform bottomRight;

    void Start()
    {
        this.mCam = base.GetComponent<Camera>();
        if (this.sourceCamera == null)
        {
            this.sourceCamera = Camera.main;
        }
    }

    private void LateUpdate()
    {
        if ((this.topLeft != null) && (this.bottomRight != null))
        {
            if (this.topLeft.gameObject.activeInHierarchy)
            {
                Vector3 topLeftPoint = this.sourceCamera.WorldToScreenPoint(this.topLeft.position);
                Vector3 bottomRightPoint = this.sourceCamera.WorldToScreenPoint(this.bottomRight.position);
                // Pixels are converted to normalized viewport units. Since y starts at the bottom,
                // the lower marker gives the origin: markers at y 600 and 200 on a 1000-pixel
                // screen give y 0.2 and height 0.4.
                Rect rect = new Rect(topLeftPoint.x / Screen.width, bottomRightPoint.y / Screen.height, (bottomRightPoint.x - topLeftPoint.x) / Screen.width, (topLeftPoint.y - bottomRightPoint.y) / Screen.height);
                float size = this.fullSize * rect.height;
                if (rect != this.mCam.rect)
                {
                    this.mCam.rect = rect;
                }
                if (this.mCam.orthographicSize != size)
                {
                    this.mCam.orthographicSize = size;
                }
                this.mCam.enabled = true;
            }
            else
            {
                this.mCam.enabled = false;
            }
        }
    }
}
