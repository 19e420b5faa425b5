using UnityEngine;

// Loads prefabs and the assets of ids from Resources; the id loaders call back at once with the asset
// of a path made from the id (a blank placeholder here: there is no art).
public class AssetsManager : MonoBehaviour {

	public delegate void OnResLoaded(Object obj);

	public bool isBattleTest = false;

	// The static tables, then the notices InfoModel waits for: game init ask, then login.
	public void StartPreLoad() {
		StaticDataModel.LoadAll();
		AppFacade.Instance().SendNotification("pre_load_succ");
		AppFacade.Instance().SendNotification("csvs_load_succ");
	}

	public GameObject AddChildLocal(GameObject parent, string path) {
		return NGUITools.AddChild(parent, Resources.Load<GameObject>(path));
	}

	// Puts an object already made (a loaded head, tail or poster) under parent.
	public void AddChildNotWindows(GameObject parent, GameObject child) {
		child.transform.SetParent(parent.transform, false);
		child.transform.localPosition = Vector3.zero;
		child.transform.localRotation = Quaternion.identity;
		child.transform.localScale = Vector3.one;
	}

	static void Tex(string path, object id, OnResLoaded cb) { cb(Resources.Load<Texture2D>(path + id)); }
	static void Spr(string path, object id, OnResLoaded cb) { cb(Resources.Load<Sprite>(path + id)); }
	static void Txt(string path, object id, OnResLoaded cb) { cb(Resources.Load<TextAsset>(path + id)); }
	// Objects are handed over made (not the prefab), for the caller to place.
	static void Obj(string path, object id, OnResLoaded cb) { cb(Object.Instantiate(Resources.Load<GameObject>(path + id))); }

	public void GetHeadIconPicId(int id, OnResLoaded cb) { Tex("Texture/HeadIcon/", id, cb); }
	public void GetHeadPicId(int id, OnResLoaded cb) { Tex("Texture/HeadPic/", id, cb); }
	public void GetHeadKuang(int id, OnResLoaded cb) { Tex("Texture/HeadKuang/", id, cb); }
	public void GetEquipPicUIId(int id, OnResLoaded cb) { Tex("Texture/EquipPic/", id, cb); }
	public void GetItemId(int id, OnResLoaded cb) { Tex("Texture/Item/", id, cb); }
	public void GetSporePicId(int id, OnResLoaded cb) { Tex("Texture/Spore/", id, cb); }
	public void GetTailPicId(int id, OnResLoaded cb) { Tex("Texture/TailPic/", id, cb); }
	public void GetCountry(string id, OnResLoaded cb) { Tex("Texture/Country/", id, cb); }
	public void GetBattleSpine(string id, OnResLoaded cb) { Tex("Texture/Battle/", id, cb); }
	public void GetEquipSpriteId(int id, OnResLoaded cb) { Spr("Sprite/Equip/", id, cb); }
	public void GetSkillSpriteId(int id, OnResLoaded cb) { Spr("Sprite/Skill/", id, cb); }
	public void GetFoodSpriteId(int id, OnResLoaded cb) { Spr("Sprite/Food/", id, cb); }
	public void GetSpineAtals(int id, OnResLoaded cb) { Txt("Spine/Atlas/", id, cb); }
	public void GetSpineJson(int id, OnResLoaded cb) { Txt("Spine/Json/", id, cb); }
	public void GetSpineMaterial(int id, OnResLoaded cb) { cb(Resources.Load<Material>("Spine/Material/" + id)); }
	public void GetHeadId(int id, OnResLoaded cb) { Obj("Prefab/Head/", id, cb); }
	public void GetHeadUIId(int id, OnResLoaded cb) { Obj("Prefab/HeadUI/", id, cb); }
	public void GetTailId(int id, OnResLoaded cb) { Obj("Prefab/Tail/", id, cb); }
	public void GetTailUIId(int id, OnResLoaded cb) { Obj("Prefab/TailUI/", id, cb); }
	public void GetPosterId(int id, OnResLoaded cb) { Obj("Prefab/Poster/", id, cb); }
}
