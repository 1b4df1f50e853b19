/*
 * Before each cull, turns the camera's near plane into an oblique clip plane through the plane
 * transform's position, with a world-down normal, by rewriting the projection matrix.
 */
using UnityEngine;

public class ObliqueNear : MonoBehaviour
{
  public Transform plane;
  public Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
  {
    Vector4 q = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1.0f, 1.0f);
    Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
    // Single-index access is column-major, so indices 2, 6, 10 and 14 form the third row, which is
    // set to the scaled plane minus the fourth row.
    projection[2] = c.x - projection[3];
    projection[6] = c.y - projection[7];
    projection[10] = c.z - projection[11];
    projection[14] = c.w - projection[15];
    return projection;
  }

  void OnPreCull()
  {
    Matrix4x4 projection = GetComponent<Camera>().projectionMatrix;
    Matrix4x4 worldToCamera = GetComponent<Camera>().worldToCameraMatrix;
    Vector3 cameraSpacePlanePos = worldToCamera.MultiplyPoint(plane.position);
    Vector3 cameraSpacePlaneNormal = worldToCamera.MultiplyVector(-Vector3.up);
    cameraSpacePlaneNormal.Normalize();
    Vector4 clipPlane = cameraSpacePlaneNormal;
    clipPlane.w = -Vector3.Dot(cameraSpacePlaneNormal, cameraSpacePlanePos);
    GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix(projection, clipPlane);
  }
}
