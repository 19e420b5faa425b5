/*
 * Vos and their rows are kept in two parallel lists. AddElementVO only queues a vo, StartLoop
 * builds rows for the vos that have none yet and flags the grid to re-lay out, and Clear destroys
 * both.
 */
using System.Collections.Generic;
using UnityEngine;

// A scrolled list: StartLoop makes one element of elementPrefabName per added vo under m_element_grid.
public class UIScrollViewLooper : MonoBehaviour {

	public UIGrid m_element_grid;
	public string elementPrefabName;

	List<object> mVOs = new List<object>();
	List<GameObject> mElements = new List<GameObject>();

	public List<GameObject> elementsList { get { return mElements; } }

	public void AddElementVO(object vo) {
		mVOs.Add(vo);
	}

	public void StartLoop() {
		// Starting at mElements.Count builds only the new rows: with 3 built and 5 queued, a call
		// builds rows 3 and 4.
		for (int i = mElements.Count; i < mVOs.Count; i++) {
			GameObject go = Common.res.AddChildLocal(m_element_grid.gameObject, elementPrefabName);
			go.GetComponent<UIScrollViewLooperElement>().vo = mVOs[i];
			mElements.Add(go);
		}
		m_element_grid.repositionNow = true;
	}

	public void Clear() {
		foreach (GameObject go in mElements) {
			Object.Destroy(go);
		}
		mElements.Clear();
		mVOs.Clear();
	}
}
