/*
 * Spins the object around z by rotationSpeed degrees each frame while the joystick leaves the 0.2
 * dead zone. It always turns the same way, whatever the joystick's sign.
 */
using UnityEngine;

public class Rotating : MonoBehaviour
{
    public float rotationSpeed;
    public Joystick joystick;
    void Update()
    {
        if (joystick.Horizontal  >= .2f || joystick.Horizontal  <= -.2f)
        {
            transform.Rotate(0f, 0f, rotationSpeed);
        }
    }
}
