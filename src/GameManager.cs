/*
 * Awake keeps the last instance in Instance, and the page methods toggle the pages assigned in the
 * inspector. Start copies Ship and its position and rotation into watchvideo's static fields.
 * ResetShip writes them back, deactivates watchvideo.Instance's object and sets Is_GameStart.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static bool Is_GameStart = false;
	public static GameManager Instance;
	public GameObject PausePage, LevelFailPage, Ship;

	void Awake()
	{
		Instance = this;
	}

	// The ship's pose at the start is where a continue puts it back.
	void Start () {
		watchvideo.Ship = Ship;
		watchvideo.ShipPosi = Ship.transform.position;
		watchvideo.ShipRot = Ship.transform.rotation;
	}

	public void PauseCome() { PausePage.SetActive(true); }
	public void PauseGo() { PausePage.SetActive(false); }
	public void ShowLevelFailPage() { LevelFailPage.SetActive(true); }

	public void ResetShip()
	{
		watchvideo.Ship.transform.position = watchvideo.ShipPosi;
		watchvideo.Ship.transform.rotation = watchvideo.ShipRot;
		watchvideo.Instance.gameObject.SetActive(false);
		Is_GameStart = true;
	}
}
