/*
 * Casts a ray along the object's forward axis each frame. It draws that ray with a LineRenderer,
 * ending at the hit point or 20 units ahead, and logs once each time the ray first lands on a
 * collider named "Token". Onclick_Fire spawns a bullet, pushes it forward and plays the shot
 * sound. It then shows the remaining count for the current level on the shoot button, and once the
 * level's allowance is used up it disables the button and sets the static isBulletFinish.
 */
using UnityEngine;
using UnityEngine.UI;

public class RayCast_Script : MonoBehaviour
{

    private bool targetHit;
    public GameObject coin;
    LineRenderer line;
    RaycastHit hit;
    public GameObject bullet;
    public AudioClip bullet_fire;
    public int bullet_ = 0;
    public static bool isBulletFinish;

    // Use this for initialization
    void Start()
    {
		line = GetComponent<LineRenderer> ();
		isBulletFinish = false;
    }

    // Update is called once per frame
    void Update()
    {

        // DrawForward runs before the new raycast, so the line's end uses the previous frame's
        // hit.
        DrawForward();
        Ray ray = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.name == "Token" && targetHit == false)
            {
                Debug.Log("Target was hit!");
                targetHit = true;
            }
        }
        else if (targetHit == true) {
            targetHit = false;
        }

    }

    void DrawForward()
    {
        Vector3 fwd = transform.TransformDirection(Vector3.forward) * 20;
        Debug.DrawRay(transform.position, fwd, Color.green);
        line.SetPosition(0, transform.position);
        line.SetPosition(1, hit.collider != null ? hit.point : transform.position + fwd);
    }

    public void Onclick_Fire()
    {
		GameObject p = Instantiate(bullet, transform.position, transform.rotation);

		p.GetComponent<Rigidbody> ().AddForce (transform.TransformDirection (Vector3.forward) * 3000);
		p.AddComponent<AudioSource> ().PlayOneShot (bullet_fire);

        bullet_++;
        // Levels are numbered from 1, hence the -1 index. With an allowance of 10, the third shot
        // shows 7.
        int tempbullet = GameLoader.ShootBullet[GameLoader.CurretnLevel - 1] - bullet_;
        GameObject.Find("CanvInput").transform.Find("Canvas").Find("btnShoot").GetComponentInChildren<Text>().text = ""+tempbullet;
        print("Bullet....." + bullet_);
        if (bullet_ == GameLoader.ShootBullet[GameLoader.CurretnLevel - 1])
        {
            print("finish bullet...");
            GameObject.Find("CanvInput").transform.Find("Canvas").Find("btnShoot").gameObject.GetComponent<Button>().interactable = false;
            isBulletFinish = true;
        }
      
    }
}
