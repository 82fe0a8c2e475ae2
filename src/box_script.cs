/*
 * Launches a box upward when box_corou runs, then lets it settle at a fixed rest height.
 * FixedUpdate hides the box while the shared game state is "pvp". If the box drops below y 5.68,
 * FixedUpdate snaps it to that height at x 0 and freezes the body. box_corou shows the box, pushes
 * it up through physics for half a second, then freezes it and plays a short scripted bob.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class box_script : MonoBehaviour
{
	public Rigidbody2D box_Rigidbody2D;
	bool box_ani_bool;
	float gold_ran_x, gold_ran_y;
	float ran_time;
	// Start is called before the first frame update
	void Start()
	{

	}

	void FixedUpdate()
	{
		if (game_manager_script.game_state == "pvp")
		{
			gameObject.SetActive(false);
		}

		// If the box falls back below 5.68 before the coroutine freezes it, this clamp stops it
		// there, recentres it horizontally and makes the body static.
		if (transform.localPosition.y < 5.68f)
		{
			transform.localPosition = new Vector3(0, 5.68f, transform.localPosition.z);
			box_Rigidbody2D.bodyType = RigidbodyType2D.Static;
		}
	}
	public IEnumerator box_corou()
	{
		gameObject.SetActive(true);
		gold_ran_x = 0;
		gold_ran_y = 900;
		// Starts the launch slightly above the 5.68 rest height, so the clamp does not fire on the
		// first step.
		transform.localPosition = new Vector3(0, 6.5f, transform.localPosition.z);
		box_Rigidbody2D.bodyType = RigidbodyType2D.Dynamic;
		// The body must be set to Dynamic first, since a Static body does not respond to AddForce;
		// the force is applied once.
		box_Rigidbody2D.AddForce(new Vector2(gold_ran_x, gold_ran_y));
		yield return new WaitForSeconds(0.5f);

		// Rises by 0.02, 0.02, 0.015, 0.01 and 0.01 (0.065 in total), then falls by the same steps
		// in reverse, so the box ends where it was frozen.
		box_Rigidbody2D.bodyType = RigidbodyType2D.Static;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 0.02f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 0.02f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 0.015f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 0.01f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 0.01f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 0.01f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 0.01f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 0.015f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 0.02f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 0.02f, transform.localPosition.z);
		yield return game_manager_script.wait_003;
	}
}
