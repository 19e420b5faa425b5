using UnityEngine;

// Location lookup. There is no location service here: getLbs leaves Common.city/country_id as they
// are and reports done at once.
public class LBSService : MonoBehaviour {

	public void getLbs() {
		AppFacade.Instance().SendNotification("gm_get_lbs_succ");
	}
}
