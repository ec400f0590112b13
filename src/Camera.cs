/*
 * Follows the player each frame, clamped to fixed x and y bounds, keeping its own z.
 */
using UnityEngine;


public class Camera : MonoBehaviour {
    public Transform Player;

    void Update () {

        transform.position = new Vector3(Mathf.Clamp(Player.position.x, -6.3f, 56.3f), Mathf.Clamp(Player.position.y, -0.7f, 10.1f), transform.position.z);
    }
}
