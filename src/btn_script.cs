/*
 * Gives a button a press effect: the scale read at Start is the resting size, mouse_down shrinks x
 * and y to 95% when chk_box_scale is set or to 90% otherwise (a scale of 2 becomes 1.8), and
 * mouse_up restores the resting size.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class btn_script : MonoBehaviour {
	private	float		this_scale_x		= 0;
	private	float		this_scale_y		= 0;
	public	bool		chk_box_scale		= false;
	void Start () {		
		this_scale_x		= transform.localScale.x;
		this_scale_y		= transform.localScale.y;
	}
	
	public	void mouse_down () {		
		if(chk_box_scale == true){
			transform.localScale		= new Vector3(this_scale_x * 0.95f, this_scale_y * 0.95f, transform.localScale.z);
		}else{
			transform.localScale		= new Vector3(this_scale_x * 0.9f, this_scale_y * 0.9f, transform.localScale.z);
		}
	}
	
	public	void mouse_up () {		
		transform.localScale		= new Vector3(this_scale_x, this_scale_y, transform.localScale.z);
	}
}
