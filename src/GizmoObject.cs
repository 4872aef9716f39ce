/*
 * Draws an editor gizmo in GizmoTint: a half-unit forward ray, then a cube placed with the
 * object's position and rotation.
 */
using UnityEngine;

public class GizmoObject : MonoBehaviour
{
    public Color GizmoTint = Color.white;  //  ギズモの色
    public float GizmoScale = 1f;          //  ギズモのサイズ

    private void OnDrawGizmos()
    {
        // ギズモの色
        Gizmos.color = GizmoTint;

        // forward
        Vector3 forward = transform.TransformDirection(Vector3.forward) / 2;
        // The ray is drawn before Gizmos.matrix is set, so it uses world space. The cube's size is
        // scaled by GizmoScale in both the matrix and the size argument, so a scale of 2 gives a
        // 4-unit cube.
        Gizmos.DrawRay(transform.position, forward);

        // ギズモを変形させるための Matrix4x4 を計算。
        Matrix4x4 trMatrix = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one * GizmoScale);

        // ギズモのmatrix
        Gizmos.matrix = trMatrix;

        // ギズモのcubeを描画
        // ひとつめの引数はローカル座標における中心座標
        // ふたつめの引数はローカル座標におけるサイズ
        Gizmos.DrawCube(Vector3.zero, Vector3.one * GizmoScale);
    }
}
