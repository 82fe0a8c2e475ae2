/*
 * Holds a public, Inspector-filled sprite array and has no behaviour of its own.
 */
using UnityEngine;

public class sprite_script : MonoBehaviour
{
    public Sprite[] sprite_img;
}
