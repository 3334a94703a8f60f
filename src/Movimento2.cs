/*
 * Update samples the horizontal and vertical axes into moveInput; FixedUpdate adds moveInput times
 * moveSpeed to the Rigidbody's position and turns it toward the direction of movement.
 */
using UnityEngine;

public class Movimento2 : MonoBehaviour
{
    public float moveSpeed = 0.25f;
    public float rotationRate = 15;
    public Transform target;
    Rigidbody _Rigidbody;
    private Vector3 moveInput;
    void Awake()
    {
        TryGetComponent(out _Rigidbody);
    }
    // Update is called once per frame
    void Update()
    {
        moveInput = new Vector3(Input.GetAxis("Horizontal"),0, Input.GetAxis("Vertical"));
    }
    private void FixedUpdate() {
        _Rigidbody.position += moveInput * moveSpeed;
        // Skips turning when there is no input, since LookRotation needs a nonzero direction.
        if(moveInput.sqrMagnitude > 0){
            Quaternion rot = Quaternion.LookRotation(moveInput,Vector3.up);
            _Rigidbody.rotation = Quaternion.Lerp(_Rigidbody.rotation, rot, Time.fixedDeltaTime * rotationRate);
        }
    }
}
