using UnityEngine;

namespace CP_PA_W
{
    /// <summary>
    /// Moves a remote player's transform a step each frame toward the last pose received.
    /// </summary>
    public class CP_PA_W_TransformLerp
    {
        public float lerpSpeed = 10f;

        private bool hasTarget = false;
        private Vector3 targetPosition;
        private Quaternion targetRotation;

        public void SetTarget(Vector3 _position, Vector3 _eulers)
        {
            this.targetPosition = _position;
            this.targetRotation = Quaternion.Euler(_eulers);
            this.hasTarget = true;
        }

        public void LerpProcessing(Transform _transform)
        {
            if (!this.hasTarget)
            {
                return;
            }
            _transform.position = Vector3.Lerp(_transform.position, this.targetPosition, this.lerpSpeed * Time.deltaTime);
            _transform.rotation = Quaternion.Slerp(_transform.rotation, this.targetRotation, this.lerpSpeed * Time.deltaTime);
        }
    }
}
