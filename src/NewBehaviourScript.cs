/*
 * Drives a rigidbody vehicle from input each physics step. Holding Gas ramps a 0–1 factor that
 * lerps forward velocity toward speed, and Brake sets drag to brakePower. The wheel objects spin
 * from the body's speed. Steering input tilts the body on z, and yaws it only above speed/100.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public float speed;
    float accel;
    [Range(0, 10)]
    public float acceleration;
    public float brakePower;
    public float steer;
    public GameObject FrontWheel;
    public GameObject BackWheel;

    public NewBehaviourScript()
    {
    }

    public virtual void Start()
    {
        float height = 0.25f;
        var centerOfMass = this.rigidbody.centerOfMass;
        centerOfMass.y = height;
        this.rigidbody.centerOfMass = centerOfMass;
    }

    public virtual void FixedUpdate()
    {

        // Uses accel from the previous step, since it is raised only afterward; the y component is
        // kept so gravity still acts.
        Vector3 vel = this.transform.TransformDirection(Vector3.forward) * Mathf.Lerp(0, this.speed, this.accel);
        vel.y = this.rigidbody.velocity.y;

        if (Input.GetButton("Gas")) {
            // With acceleration 5, accel grows by 0.05 per step and clamps at 1 after 20 steps;
            // releasing Gas resets it to 0.
            this.accel += this.acceleration / 100;
            if (this.accel >= 1) this.accel = 1;
            this.rigidbody.velocity = vel;
        } else this.accel = 0;

        if (Input.GetButton("Brake")) this.rigidbody.drag = this.brakePower;
        else this.rigidbody.drag = 0;

        int wspeed = (int)this.rigidbody.velocity.magnitude;
        if (wspeed <= 0.001f) wspeed = 0;

        if (Physics.Raycast(this.FrontWheel.transform.position, -Vector3.up, 1.5f)) this.FrontWheel.transform.Rotate(0, -wspeed, 0);
        // While Gas is held, back wheel spin blends from -acceleration*20 at accel 0 toward
        // -wspeed at accel 1.
        if (Input.GetButton("Gas"))
           this.BackWheel.transform.Rotate(0, Mathf.Lerp(-this.acceleration * 20, -wspeed, this.accel), 0);
        else this.BackWheel.transform.Rotate(0, -wspeed, 0);
        float tilt = -Input.GetAxis("X") * 12;
        var rotation = this.transform.rotation;
        var eulerAngles = rotation.eulerAngles;
        eulerAngles.z = tilt;
        rotation.eulerAngles = eulerAngles;
        this.transform.rotation = rotation;
        if (Input.GetAxis("X") != 0)
            if (this.rigidbody.velocity.magnitude > this.speed / 100)
                this.transform.Rotate(Vector3.up * Input.GetAxis("X") * this.steer, Space.World);
    }

    public virtual void Main()
    {
    }
}
