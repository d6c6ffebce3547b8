/*
 * Turns the object by m_RotateVelocity degrees each frame, in edit mode too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ObjectRotationAnimation : MonoBehaviour
{
	[SerializeField] private Vector3 m_RotateVelocity;

	protected void LateUpdate()
	{
		transform.localRotation *= Quaternion.Euler(m_RotateVelocity);
	}
}
