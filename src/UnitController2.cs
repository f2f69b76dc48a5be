/*
 * Moves a body toward the origin at speed divided by mass and steers it again whenever it is more
 * than 3 units away. trig is set on any collision and cleared when the unit steers again.
 */
using UnityEngine;

public class UnitController2 : MonoBehaviour {
    public Vector3 target;
    public float speed = 5.0f;
    private Vector2 velocity;
    public float strikeForce = 50.0f;
    private bool trig;

    // Use this for initialization
    void Start() {
        SetVelocity();
    }

    void SetVelocity() {
        target = new Vector3(0f, 0f, 0f);
        Vector3 movement = target - gameObject.transform.position;
        velocity = movement.normalized * (speed / rigidbody2D.mass);
        gameObject.rigidbody2D.velocity = velocity;
    }

    void Update() {
        // Within 3 units of the origin the current physics velocity is left alone, so collisions
        // can push the body freely.
        if (Mathf.Abs((transform.position - target).magnitude) > 3) {
            SetVelocity();
            trig = false;
        }
    }

    void OnCollisionEnter2D(Collision2D coll) {
        trig = true;
    }
}
