/*
 * Scrolls the renderer's main texture offset along x or y by speed units per second, wrapping it
 * into 0–1.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScriptt : MonoBehaviour
{
    public Vector2 offset;
    public float speed;
    public bool xRot;

    public NewBehaviourScriptt()
    {
        this.offset = Vector2.zero;
        this.speed = 0.5f;
    }

    public virtual void Update()
    {
        // For example, 0.9 + 0.2 gives 1.1 % 1 = 0.1.
        if (this.xRot) this.offset.x = (this.offset.x + this.speed * Time.deltaTime) % 1;
        else this.offset.y = (this.offset.y + this.speed * Time.deltaTime) % 1;
        this.renderer.material.mainTextureOffset = this.offset;
    }

    public virtual void Main()
    {
    }
}
