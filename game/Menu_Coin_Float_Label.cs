/*
 * Once started, moves its object down each frame and destroys it after floatMaxTime seconds.
 */
using UnityEngine;

public class Menu_Coin_Float_Label : MonoBehaviour
{
    bool isFloating;
    float floatTime;
    private float floatMaxTime=1.0f;
    private float speed=1.0f;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(isFloating)
        {
            floatTime += Time.deltaTime;
            // Moves speed units per frame, not per second, so the distance covered in floatMaxTime
            // depends on frame rate.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y-speed,
                transform.localPosition.z);
            if(floatTime>floatMaxTime)
            {
                GameObject.Destroy(gameObject);
                isFloating = false;
            }
        }
	}

    public void startFloat()
    {
        isFloating = true;
        floatTime = 0.0f;
    }
}
