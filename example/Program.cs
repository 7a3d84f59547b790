// Plays the engine's part for the Spec scene: makes its objects and the Spec component, calls
// Awake and Start, then runs enough frames for both of Spec's tests to finish.
using UnityEngine;

public class Program
{
    public static void Main()
    {
        Play();
    }

    public static void Play()
    {
        GameObject cube = new GameObject("Cube");
        new GameObject("Sphere").transform.position = new Vector3(1, 2, 3);
        Spec spec = new Spec();
        spec.Awake();
        spec.Start();
        for (int frame = 0; frame < 10; frame++)
        {
            spec.Update();
            // The scene's mover: Cube goes forward along z by the vertical input.
            Vector3 position = cube.transform.position;
            cube.transform.position = new Vector3(position.x, position.y, position.z + spec.inputGetAxis("Vertical"));
        }
    }
}
