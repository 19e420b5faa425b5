/*
 * Drives one ball in the battle view. Each frame, Update either runs a short tween toward a fixed
 * point or calls updatePos, which eases position, scale, the direction arrow and the tail toward
 * targets set by the vo setter and setNextVector. setInfo fills the nick, team, country flag,
 * equipment and tail from a PlayerVO. setHeadPic chooses a head picture by radius band, loads it
 * asynchronously and, for Spine heads, wires animation and equipment bone following through
 * setAssetData. Loaded sprites and skeleton data are cached in two static dictionaries shared by
 * all instances, and disposeItem resets the state so the object can be reused.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;
using Spine;

public class SporeItem : MonoBehaviour {
	
	public int z_deep_Id;
	public GameObject s_head;
	public GameObject m_scale_layer;
	private float mPreTime = 0f;
	/// <summary>
	/// Sprite cache shared by every instance, keyed by a prefix plus an id ("equip_", "skill_",
	/// "country_", "pic_") or the fixed key "di". A hit is applied synchronously; a miss is loaded
	/// and then stored. Nothing in this class removes entries.
	/// </summary>
	public static Dictionary<string, Sprite> roleSpriteTempDic = new Dictionary<string, Sprite> ();
	/// <summary>
	/// Spine skeleton data cache keyed by picture id, filled only after the atlas, json and
	/// material loads have all returned.
	/// </summary>
	public static Dictionary<int, SkeletonDataAsset> skeTempDic = new Dictionary<int, SkeletonDataAsset>();
	public SpriteRenderer s_ip;
	public GameObject m_go_ip;
	public GameObject m_go_dxdy;
	public GameObject m_go_taildxdy;
	public SpriteRenderer s_equip;
	public BoneFollower bonefollower;
	public EasyFontTextMesh m_txtMesh_nick;
	public EasyFontTextMesh m_txtMesh_team;
	public EasyFontTextMesh m_txtMesh_ip;


	/// <summary>
	/// Null until the vo setter runs and again after disposeItem; updatePos and setHeadPic return
	/// early while it is null.
	/// </summary>
	private SporeMoveVO mvo;
	private string nick = string.Empty;
	private string ip = string.Empty;
	private string team = string.Empty;
	// 应为实际是1米 因为psd的单位是0.01米 一个单位就很大 所以使用1.4f 为不和策划的单位弄混
	// 凡是说psd的单位都是0.01米的单位 凡是无特殊说明的单位 都使用球的单位
	private float scale = 1.4f;
	// 头像的默认缩放
	private float pic_layer_scale = 1f;
	// 球或者皇冠的默认缩放
	private float scaleSkill = 0.8f;
	// 不同头像 圆圈的不同默认缩放
	private float maxscale = 0f;
	// 我们希望的动态缩放 最大缩放 动态缩放完成后auto的缩放可以使用targetScale 与 m_go.transform.localScale进行比较
	private float targetScale = 0f;
	/// <summary>
	/// targetScale multiplied by the battle root scale; passed to the tail's ParticleScaler so
	/// particle size follows the ball.
	/// </summary>
	private float effectScale = 0f;

	/// <summary>
	/// Fraction of the remaining turn covered on each updatePos frame; setNextVector sets it to 0.5
	/// or 0.2, and disposeItem restores 0.42.
	/// </summary>
	private float angle_change_time = 0.42f;
	public Vector3 nextVector = Vector3.zero;
	public Vector2 pp = Vector2.zero;
	private GameObject go_head;
	public Vector3 nextDirect = Vector3.zero;
	/// <summary>
	/// 1 turns straight toward nextAngle; -1 means the gap exceeds 180 degrees, so the turn goes
	/// the short way across the wrap.
	/// </summary>
	private int angleFlag = 1;
	public Vector2 pos = Vector2.zero;
	/// <summary>
	/// -1 means no head is loaded, so the next setHeadPic always requests one.
	/// </summary>
	private int lastPicId = -1;
	private InfoModel mInfoModel;
	private PlayerVO mPlayerVO;
	/// <summary>
	/// Set by addTail once a tail load is requested; updatePos shows the tail only while this is
	/// true and r &gt; 100.
	/// </summary>
	private bool needMaxR = false;
	private SpriteRenderer go_circle;
	private GameObject circle_layer;
	private ParticleScaler tail_ps;

	// UPDATE类型的异动 最终会操作lastUpdate nextUpdate angle
	public float lastUpdate = 0f;
	public float nowUpdate = 0f;
	// 下一个要到达的角度
	private float nextAngle = 0f;
	// 当前角度
	private float oldangle = 0f;
	// 0 为没有移动加速光效 1 为移动中加速光效
	private int moveType = 0;
	// 0 是未进行移动光效演绎 1是进行中
	private int moveTick = 0;
	// 以时间戳标记决定能演绎的时间 第一次变长时间的异动时 开始进行摇晃时间 摇晃完后 moveTime时间meissing补充完移动速度
	private float moveTime = 0;
	// 只有菊装备用来做闪烁
	private bool isactive = false;
	// 是否开启皇冠闪烁
	private bool isFuhuo = false;
	// 是否需要进行到某个地方 演绎
	private bool isNeedToPos = false;
	//渐变开始时间
	private float startTick = 0f;

	void Awake(){
		mInfoModel= Common.facade.RetrieveModel ("InfoModel")as InfoModel;
	}

	public SporeMoveVO vo{
		set{
			moveTime = Time.realtimeSinceStartup;

			// The first assignment after creation or disposeItem hides the IP group; updatePos
			// shows it again once r > 40.
			if (mvo == null) {
				m_go_ip.SetActive (false);
			}
			mvo = value;
			// Scale is the diameter in ball units, so r = 30 gives 30 * 1.4 * 2 = 84.
			targetScale = mvo.r * scale * 2;
			effectScale = targetScale * Common.ui.mBattleRootScale;

			// The on-stage radius is clamped to [50, 150] so labels stay readable. For example, r
			// * stageScale = 200 clamps to 150, which becomes 150 * 1.4 * 2 = 420.
			maxscale = mvo.r * GameViewWinMediator.stageScale;
			if (maxscale > 150) {
				maxscale = 150f;
			} 
			if (maxscale < 50) {
				maxscale = 50f;
			} 
			maxscale = maxscale * scale * 2f;
			m_go_ip.transform.localScale = new Vector3 (maxscale, maxscale, maxscale);
			m_txtMesh_nick.transform.localScale = new Vector3 (maxscale, maxscale, maxscale);

			m_txtMesh_team.transform.localScale = new Vector3 (maxscale, maxscale, maxscale);
			
		}
		get{
			return mvo;
		}
	}

	/// <summary>
	/// skillId -1 clears the equipment. For type 1 (equipment), -2 stops crown blinking; for type 0
	/// (skill), -2 starts it. Any other id shows an icon from the cache or loads it, and the icon
	/// is hidden if the load returns null. It depends on setInfo having set mPlayerVO.
	/// </summary>
	public void setSkill(SkillInfoVO svo){
		if (svo.skillId == -1) {
			mPlayerVO.equipId = -1;
			s_equip.gameObject.SetActive (false);
			if (mvo.isSelf) {
				Common.facade.SendNotification("mv_update_skill_btn_state");
			}
		} else {
			if(svo.type == 1){
				if(svo.skillId == -2){//戴皇冠
					StopFuHuo();
				}else{
					string resId = "equip_"+svo.skillId;
					if(roleSpriteTempDic.ContainsKey(resId)){
						s_equip.sprite = roleSpriteTempDic[resId];
						s_equip.gameObject.SetActive(true);
					}else{
						Common.res.GetEquipSpriteId(svo.skillId,delegate(UnityEngine.Object asset) {
							if (asset == null) {
								s_equip.gameObject.SetActive (false);
							} else {
								Sprite sprite = asset as Sprite;
								s_equip.sprite = sprite;
								roleSpriteTempDic[resId] = sprite;
								s_equip.gameObject.SetActive (true);
							}
						});
					}
				}
			}else if(svo.type == 0){//技能
				if(svo.skillId == -2){//戴皇冠
					isFuhuo = true;
					// Started by name so StopFuHuo and disposeItem can stop it with
					// StopCoroutine(string).
					StartCoroutine("setFuhuo");
				}else{
					string resId = "skill_"+svo.skillId;
					if(roleSpriteTempDic.ContainsKey(resId)){
						s_equip.sprite = roleSpriteTempDic[resId];
						s_equip.gameObject.SetActive(true);
					}else{
						Common.res.GetSkillSpriteId(svo.skillId,delegate(UnityEngine.Object asset) {
							if (asset == null) {
								s_equip.gameObject.SetActive (false);
							} else {
								Sprite sprite = asset as Sprite;
								s_equip.sprite = sprite;
								roleSpriteTempDic[resId] = sprite;
								s_equip.gameObject.SetActive (true);
							}
						});
					}
				}
			}
		}
	}

	/// <summary>
	/// Records a new movement target and computes the heading that updatePos rotates toward. It
	/// reads mvo, and for the own ball also mPlayerVO, so the vo setter and setInfo must run first.
	/// </summary>
	public void setNextVector(Vector3 mNextVector){
		moveType = 1;
		nextVector = mNextVector;
		lastUpdate = Time.realtimeSinceStartup;
		moveTime = lastUpdate;


		Vector3 mN = Vector3.zero;
		if (mvo.isSelf) {
			// The own ball aims from vo's position to the next position in PlayerVO; other balls
			// aim from the current local position to the target.
			mN = new Vector3 (mPlayerVO.nextX - vo.x, mPlayerVO.nextY - vo.y, 0);
		} else {
			mN = mNextVector - gameObject.transform.localPosition;
		}
		nextDirect = mN;
		nextDirect.Normalize ();
		
		if (mvo.isSelf || tail_ps != null) {
			if (mvo.isSelf) {
				// A zero offset normalizes to zero, so the arrow is hidden instead of pointing
				// along angle 0.
				if (nextDirect.x == 0 && nextDirect.y == 0) {
					m_go_dxdy.SetActive (false);
				} else {
					m_go_dxdy.SetActive (true);
				}
			} else {
				m_go_dxdy.gameObject.SetActive (false);
			}
			
			// Atan2 in degrees lies in (-180, 180]; subtracting 180 moves it into (-360, 0], the
			// range updatePos keeps oldangle in.
			nextAngle = Mathf.Atan2 (nextDirect.y, nextDirect.x) * 57.2957795f;
			nextAngle -= 180;
			
			// Turns under 10 degrees close half the gap per frame, while larger turns close 20%
			// per frame, which spreads them over more frames.
			float rg = Math.Abs (nextAngle - oldangle);
			if (rg < 10f) {
				angle_change_time = 0.5f;
			} else {
				angle_change_time = 0.2f;
			}
		} else if (!mvo.isSelf) {//不是我自己
			m_go_dxdy.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Runs every frame unless a tween is active. Easing here is per frame, not per second, so its
	/// speed depends on frame rate.
	/// </summary>
	public void updatePos ()
	{
		if (mvo == null)
			return;

		if (mvo.isSelf || tail_ps != null) {
			
			float rg = Math.Abs (nextAngle - oldangle);
			// Gaps under 3 degrees are left alone, so the arrow stops nudging once it is close.
			if (rg >= 3) {
				//将要旋转角度大于180度 转向改变
				if (rg > 180) {
					angleFlag = -1;
				} else {
					angleFlag = 1;
				}
				if (angleFlag == 1) {
					// Example: with oldangle -100, nextAngle -60 and a factor of 0.2, oldangle
					// becomes -100 + 40 * 0.2 = -92.
					oldangle = ((nextAngle - oldangle) * angleFlag * angle_change_time + oldangle);
				} else if (angleFlag == -1) {
					if (oldangle < nextAngle) {
						// Wrap case. With oldangle -350, nextAngle -10 and a factor of 0.2: rg is
						// 340, so oldangle moves by (340 - 360) * 0.2 = -4 to -354. Later steps
						// pass -360, wrap to near 0 and then settle at -10.
						oldangle = ((rg - 360) * 1 * angle_change_time + oldangle);
					} else {
						oldangle = ((rg - 360) * -1 * angle_change_time + oldangle);
					}
				}
				// Keeps oldangle within [-360, 0], matching nextAngle, so the difference taken on
				// the next frame stays meaningful.
				if (oldangle < -360) {
					oldangle += 360;
				}
				if (oldangle > 0) {
					oldangle -= 360;
				}
				if (mvo.isSelf) {
					m_go_dxdy.transform.localRotation = Quaternion.Euler (0, 0, oldangle);
				}
				m_go_taildxdy.transform.localRotation = Quaternion.Euler (0, 0, oldangle);
			}
		}

		// Each frame covers 10% of the remaining scale gap; for example, 50 toward 84 becomes
		// 53.4.
		float ui = targetScale;
		float up = m_scale_layer.transform.localScale.x;
		ui = up + (ui - up) * 0.1f;
		m_scale_layer.transform.localScale = new Vector3 (ui, ui, ui);

		if (mvo.r > 40) {
			m_go_ip.SetActive (true);
		} else {
			m_go_ip.SetActive (false);
		}

		// The tail appears only when a tail was requested, the ball is large and player info
		// exists. Its particles are rescaled to the current effectScale every frame.
		if (needMaxR && mvo.r > 100 && mPlayerVO != null) {
			if (tail_ps != null) {
				tail_ps.particleScale = effectScale;
			}
			m_go_taildxdy.SetActive (true);
		} else {
			m_go_taildxdy.SetActive (false);
		}
		// The lerp factor is deltaTime * 7, about 0.117 per frame at 60 fps.
		transform.localPosition = Vector3.Lerp (transform.localPosition, nextVector, Time.deltaTime * 7);

		Vector3 toNick = m_txtMesh_team.transform.localPosition;
		Vector3 toIp = m_go_ip.transform.localPosition;
		// With no team, the team label and IP group both sit at 1.4r above centre. With a team and
		// a visible IP, they sit side by side at 1.6r, offset by ±20 * maxscale / 150; for
		// maxscale 420 that is ±56.
		if(m_txtMesh_team.Text == string.Empty){
			m_txtMesh_team.transform.localPosition = new Vector3 (toNick.x, mvo.r * 1.4f, toNick.z);
			m_go_ip.transform.localPosition = new Vector3 (toIp.x, mvo.r * 1.4f, toIp.z);
		}else{
			if(mvo.r > 40 && m_txtMesh_ip.Text != string.Empty){
				float rtrui = -20 * maxscale / 150;
				m_txtMesh_team.transform.localPosition = new Vector3 (rtrui, mvo.r * 1.6f, toNick.z);
				m_go_ip.transform.localPosition = new Vector3 (-rtrui, mvo.r * 1.6f, toIp.z);
			}else{
				m_txtMesh_team.transform.localPosition = new Vector3 (15f, mvo.r * 1.6f, toNick.z);
			}
		}
		Vector3 toName = m_txtMesh_nick.transform.localPosition;
		// The nick always sits below the ball at 1.5r.
		m_txtMesh_nick.transform.localPosition = new Vector3 (toName.x, -mvo.r * 1.5f, toName.z);

		// Called every frame, but it only reloads when the radius band changes the picture id.
		setHeadPic ();
	}

	/// <summary>
	/// Applies player data. The tail visibility set here from the global option is overridden by
	/// updatePos on the next frame.
	/// </summary>
	public void setInfo(PlayerVO vo){
		mPlayerVO = vo;

		bool rts = Common.isShowBattleTail==1?true:false;
		m_go_taildxdy.SetActive (rts);

		if (vo.teamName != string.Empty) {
			team = "[" + vo.teamName + "]";
		} else {
			team = string.Empty;
		}
		m_txtMesh_team.Text = team;
		nick = vo.nick;
		m_txtMesh_nick.Text = nick;

		string resId = string.Empty;

		// With neither city nor country, the flag is hidden. Otherwise the city text is shown and
		// the flag texture becomes a sprite pivoted at its right-middle, with pixelsPerUnit equal
		// to its width so it is one unit wide.
		if (vo.city == string.Empty && vo.country_id == string.Empty) {
			ip = string.Empty;
			m_txtMesh_ip.Text = ip;
			s_ip.gameObject.SetActive (false);
		} else {
			ip = vo.city;
			m_txtMesh_ip.Text = vo.city;
			resId = "country_"+vo.country_id;
			if(roleSpriteTempDic.ContainsKey(resId)){
				s_ip.sprite = roleSpriteTempDic[resId];
				s_ip.gameObject.SetActive (true);
			}else{
				Common.res.GetCountry(vo.country_id,delegate(UnityEngine.Object asset) {
					if (asset == null) {
						s_ip.gameObject.SetActive (false);
					} else {
						Texture2D icon = asset as Texture2D;
						Rect rect = new Rect (0, 0, icon.width, icon.height);
						Vector2 mvn2 = new Vector2 (1, 0.5f);
						Sprite sprite = Sprite.Create (icon, rect, mvn2, icon.width);
						s_ip.sprite = sprite;
						roleSpriteTempDic[resId] = sprite;
						s_ip.gameObject.SetActive (true);
					}
				});
			}

		}

		// The tail loads after a 0.5 second delay; disposeItem stops it by name.
		StartCoroutine ("addTail");

		//查看头像是否加载
		setHeadPic ();
		//查看装备是否加载
		if (vo.equipId == -1) {
			s_equip.gameObject.SetActive (false);
		} else {
			string equipresId = "equip_" + vo.equipId;
			if(roleSpriteTempDic.ContainsKey(equipresId)){
				s_equip.sprite = roleSpriteTempDic[equipresId];
				s_equip.gameObject.SetActive (true);
			}else{
				Common.res.GetEquipSpriteId(vo.equipId,delegate(UnityEngine.Object asset) {
					if (asset == null) {
						s_equip.gameObject.SetActive (false);
					} else {
						Sprite icon = asset as Sprite;
						s_equip.sprite = icon;
						roleSpriteTempDic[equipresId] = icon;
						s_equip.gameObject.SetActive (true);
					}
				});
			}


			// Applied immediately; scaleSkill may still be changed by setAssetData when the head
			// loads.
			s_equip.transform.localScale = new Vector3 (scaleSkill, scaleSkill, scaleSkill);
		}

	}

	void setHeadPic(){
		if (mvo == null)
			return;
		if (mPlayerVO == null) {
			return;
		}

		//获取服务器给的 对应 的 最终需要展示的头像
		BallSaticVO bo = StaticDataModel.getBallSaticVO (mPlayerVO.avatarId);
		int picId = bo.picId;
		// Radius bands pick the head: r in (0,45) uses index 0, [45,90) index 1, [90,123) index 2,
		// and 123 or more index 3. If the list is too short or r <= 0, bo.picId stays; for
		// example, r = 100 with two entries keeps bo.picId.
		if (mvo.r > 0 && mvo.r < 45) {
			if (bo.battleCanShowPicIds.Count > 0) {
				picId = bo.battleCanShowPicIds [0];
			}
		} else if (mvo.r > 0 && mvo.r < 90) {
			if (bo.battleCanShowPicIds.Count > 1) {
				picId = bo.battleCanShowPicIds [1];
			}
		} else if (mvo.r > 0 && mvo.r < 123) {
			if (bo.battleCanShowPicIds.Count > 2) {
				picId = bo.battleCanShowPicIds [2];
			}
		} else if (mvo.r > 0 && bo.battleCanShowPicIds.Count > 3) {
			picId = bo.battleCanShowPicIds [3];
		}

		// The picture is reloaded only when the band's picture changes. lastPicId is set when the
		// load is requested, so the frames until it returns do not request it again.
		if (lastPicId != picId) {
			
			// The old head is removed before the new one is requested.
			MyTools.DestroyChildren (s_head.gameObject);
			lastPicId = picId;
			Common.res.GetHeadId (picId, delegate(UnityEngine.Object asset) {
				// A load overtaken by another picture or by disposeItem is dropped.
				if (lastPicId != picId) {
					MyTools.Destroy (asset as GameObject);
					return;
				}
				go_head = asset as GameObject;
				go_head.transform.parent = s_head.transform;
				go_head.transform.localPosition = pos;
				go_head.transform.localScale = Vector3.one;
				
				s_head.gameObject.SetActive (true);

				// The optional circle child gets the shared "di" sprite with pixelsPerUnit 200. It
				// is tinted green for the own ball and white for others, keeps its alpha, and
				// follows the global circle option.
				if(go_head.transform.FindChild("s_circle") != null){
					circle_layer = go_head.transform.FindChild("s_circle").gameObject;
					//获取光圈显示或者隐藏的开关 0对应关闭 1对应打开
					go_circle = go_head.transform.FindChild("s_circle").GetComponent<SpriteRenderer>();//显示光圈的spriterenderer
					string cirId = "di"; 
					if(roleSpriteTempDic.ContainsKey(cirId)){
						go_circle.sprite = roleSpriteTempDic[cirId];
					}else{
						Common.res.GetBattleSpine (cirId, delegate(UnityEngine.Object circle) {
							Texture2D icon = circle as Texture2D;
							Rect rect = new Rect (0, 0, icon.width, icon.height);
							Vector2 mvn2 = new Vector2 (0.5f, 0.5f);
							Sprite sprite = Sprite.Create (icon, rect, mvn2, 200);
							
							//生成圆圈图片
							go_circle.sprite = sprite;
							roleSpriteTempDic[cirId] = sprite;

						});
					}


					if(mvo.isSelf){
						go_circle.color = new Color(0,1,0,go_circle.color.a);
					}else{
						go_circle.color = new Color(1,1,1,go_circle.color.a);
					}
					if(Common.isShowBattleCircle == 0){
						circle_layer.SetActive(false);
					}else{
						circle_layer.SetActive(true);
					}
				}


				
				// A pic_layer child marks a Spine head. Its scale is recorded, a SkeletonAnimation
				// is added, and skeleton data comes from the cache or from a chain of three loads
				// (atlas, then json, then material).
				Transform picLayer = go_head.transform.FindChild ("pic_layer");
				if (picLayer != null) {
					pic_layer_scale = picLayer.localScale.x;
					GameObject skeAnimGo = picLayer.FindChild("SkeAnim").gameObject;
					SkeletonAnimation skeAnim = skeAnimGo.AddComponent<SkeletonAnimation>();

					if(skeTempDic.ContainsKey(picId)){
						skeAnim.skeletonDataAsset = skeTempDic[picId];
						setAssetData(picId,skeAnim);
					}else{
					Common.res.GetSpineAtals(picId,delegate(UnityEngine.Object aaspine) {
						TextAsset aa = aaspine as TextAsset;
						Common.res.GetSpineJson(picId,delegate(UnityEngine.Object ttspine) {

							TextAsset tt = ttspine as TextAsset;
						Common.res.GetSpineMaterial(picId,delegate(UnityEngine.Object mlspine) {
								Material ml = mlspine as Material;
							SkeletonDataAsset sda = MyTools.initSkeletonDataAsset(ml,aa,tt);
								skeAnim.skeletonDataAsset = sda;
								skeTempDic[picId] = sda;
								setAssetData(picId,skeAnim);

						});

						});
					});
					}


				}else{
					// Otherwise the head is a static sprite with pixelsPerUnit 256, and scaleSkill
					// returns to 0.8 because no bone scale applies.
					if(go_head.transform.FindChild("sprite_layer") != null){
						string spritePicId = "pic_"+picId;
						if(roleSpriteTempDic.ContainsKey(spritePicId)){
							go_head.transform.FindChild("sprite_layer").GetComponent<SpriteRenderer>().sprite = roleSpriteTempDic[spritePicId];
						}else{
							Common.res.GetHeadPicId (picId, delegate(UnityEngine.Object sPicId) {
								Texture2D picIconn = sPicId as Texture2D;
								Rect rectt = new Rect (0, 0, picIconn.width, picIconn.height);
								Vector2 mvn2t = new Vector2 (0.5f, 0.5f);
								Sprite spritet = Sprite.Create (picIconn, rectt, mvn2t, 256f);
								go_head.transform.FindChild("sprite_layer").GetComponent<SpriteRenderer>().sprite = spritet;
								
								roleSpriteTempDic[spritePicId] = spritet;

							});
						}

					}
					scaleSkill = 0.8f;
				}


				// With a cached skeleton, setAssetData has already run, so this uses its
				// bone-based scaleSkill.
				if (mPlayerVO.equipId != -1) {
					s_equip.transform.localScale = new Vector3 (scaleSkill, scaleSkill, scaleSkill);
				}
			});
		}
	}

	/// <summary>
	/// Restarts the head's skeleton on a looping "idle" animation, sets the first mesh renderer's
	/// sorting order to 0 and initialises effects. When equipment is worn, it attaches the
	/// equipment to a head bone.
	/// </summary>
	void setAssetData(int picId,SkeletonAnimation skeAnim){
		skeAnim.Reset ();
		skeAnim.loop = true;
		skeAnim.AnimationName = "idle";

		if(go_head.GetComponentInChildren<MeshRenderer>()!=null){
			go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = 0;
		}
		
		go_head.transform.localScale = Vector3.one;
		MyTools.InitEffect (go_head, 3000, 3);


		// This one picture id gets nine extra Spine effects on go_head: five with false and four
		// with true.
		if(picId==12062){
			MyTools.spineEffect("edian",false,pic_layer_scale,0,go_head);
			MyTools.spineEffect("sandian",false,pic_layer_scale,0,go_head);
			MyTools.spineEffect("jguang",false,pic_layer_scale,0,go_head);
			MyTools.spineEffect("zguang",false,pic_layer_scale,0,go_head);
			MyTools.spineEffect("weiguang",false,pic_layer_scale,0,go_head);
			MyTools.spineEffect("edian2",true,pic_layer_scale,0,go_head);
			MyTools.spineEffect("sandian2",true,pic_layer_scale,0,go_head);
			MyTools.spineEffect("jguang2",true,pic_layer_scale,0,go_head);
			MyTools.spineEffect("zguang2",true,pic_layer_scale,0,go_head);
		}


		//把装备挂在在头上
		if (mPlayerVO.equipId != -1) {
			// Equipment follows only the bone's position, not its z or rotation. Its scale is
			// boneScale * pic_layer_scale * 2.048; for example, 1 * 0.5 gives 1.024.
			bonefollower.boneName = "maozi";
			bonefollower.followZPosition = false;
			bonefollower.followBoneRotation = false;
			bonefollower.SkeletonRenderer = go_head.GetComponentInChildren<SkeletonRenderer> ();
			scaleSkill = bonefollower.boneScale * pic_layer_scale * 2.56f * 0.8f;
		}
	}

	//另外：增加接收服务器异常信息时的裁剪扩展接口；
	public void setInfoErr(){
		string resId = string.Empty; 
		nick = string.Empty;
		ip = string.Empty;
		team = string.Empty;
		m_txtMesh_team.Text = string.Empty;
		m_txtMesh_ip.Text = string.Empty;
		m_txtMesh_nick.Text = string.Empty;

		s_ip.gameObject.SetActive (false);
		s_equip.gameObject.SetActive (false);

		tail_ps = null;
		m_go_taildxdy.SetActive (false);
		MyTools.DestroyChildren (m_go_taildxdy);

		resId = "head_1";
		MyTools.DestroyChildren (s_head.gameObject);
		Common.res.GetHeadId (10001, delegate(UnityEngine.Object asset) {
			go_head = asset as GameObject;
			go_head.transform.parent = s_head.transform;
			go_head.transform.localPosition = pos;
			go_head.transform.localScale = Vector3.one;
			
			s_head.gameObject.SetActive (true);
		});
		lastPicId = 10001;
		// Keeps the tail hidden in updatePos until addTail runs again.
		needMaxR = false;
	}

	/// <summary>
	/// Every 0.2 seconds it toggles the head, the equipment (only if it has a sprite) and the
	/// circle (only if enabled). It restores all of them once isFuhuo is false; StopCoroutine skips
	/// this restore, so StopFuHuo repeats it itself.
	/// </summary>
	IEnumerator setFuhuo(){
		while (isFuhuo) {
			yield return new WaitForSeconds (0.2f);
			if (s_equip != null && s_equip.sprite != null) {
				s_equip.gameObject.SetActive(isactive);
			}
			if(go_circle != null && Common.isShowBattleCircle==1){
				go_circle.gameObject.SetActive(isactive);
			}
			s_head.SetActive (isactive);
			isactive = !isactive;
		} 
		if (!isFuhuo) {
			if (s_equip != null && s_equip.sprite != null) {
				s_equip.gameObject.SetActive(true);
			}
			if(go_circle != null && Common.isShowBattleCircle==1){
				go_circle.gameObject.SetActive(true);
			}
			s_head.SetActive (true);
		}
	}
	
	/// <summary>
	/// After 0.5 seconds, if the player has a tail, it clears the old tail and loads the new one
	/// attached but hidden; updatePos decides visibility. A ParticleScaler is added only when
	/// tail_ps is null, and its start scale is taken from the loaded object.
	/// </summary>
	IEnumerator addTail () {
		yield return new WaitForSeconds(0.5f);
		if (mPlayerVO != null && mPlayerVO.tailId > 0) {
			MyTools.DestroyChildren (m_go_taildxdy);
			Common.res.GetTailId (mPlayerVO.tailId, delegate(UnityEngine.Object asset) {
				if (asset != null) {
					m_go_taildxdy.gameObject.SetActive(false);
					GameObject _go = asset as GameObject;
					_go.transform.parent = m_go_taildxdy.transform;
					_go.transform.localPosition = Vector3.zero;
					_go.transform.localRotation = Quaternion.identity;
					if (tail_ps == null) {
						tail_ps = _go.gameObject.AddComponent<ParticleScaler> ();
						tail_ps.scale_start = _go.transform.localScale.x;
						tail_ps.particleScale = effectScale;
					}
					
					Transform goUvOffset = _go.transform.FindChild ("go/uv_offset");
					if (goUvOffset != null) {
						goUvOffset.gameObject.AddComponent<UVOffset> ();
					}
				}
			});
			// Set when the load is requested, before it returns.
			needMaxR = true;
		} else {
			m_go_taildxdy.gameObject.SetActive (false);
		}
	}

	void StopFuHuo(){
		isFuhuo = false;
		StopCoroutine ("setFuhuo");
		if (s_equip != null && s_equip.sprite != null) {
			s_equip.gameObject.SetActive(true);
		}
		if(go_circle != null && Common.isShowBattleCircle==1){
			go_circle.gameObject.SetActive(true);
		}
		s_head.SetActive (true);
	}

	public void setCircle(bool isSHow){
		if (circle_layer != null) {
			circle_layer.gameObject.SetActive(isSHow);
		}
	}	
	
	public void setTail(bool isSHow){
		if (m_go_taildxdy != null) {
			m_go_taildxdy.gameObject.SetActive(isSHow);
		}
	}

	/// <summary>
	/// The two checks are separate, so on the frame a tween finishes, updatePos also runs.
	/// </summary>
	void Update(){
		if (isNeedToPos) {
			tweenToTargetUpdate();
		}
		if (!isNeedToPos) {
			updatePos ();
		}
	}

	// 销毁对象
	public void disposeItem(){
		mvo = null;
		isactive = false;
		isFuhuo = false;
		StopCoroutine ("setFuhuo");
		StopCoroutine ("addTail");
		scaleSkill = 0.8f;
		angle_change_time = 0.42f;
		nick = string.Empty;
		ip = string.Empty;
		team = string.Empty;
		go_head = null;
		m_txtMesh_ip.Text = string.Empty;
		m_txtMesh_nick.Text = string.Empty;
		m_txtMesh_team.Text = string.Empty;

		go_circle = null;

		s_equip.transform.localPosition = new Vector3 (0, 0, -0.004f);

		MyTools.DestroyChildren (s_head.gameObject);
		lastPicId = -1;
		s_equip.sprite = null;
		s_ip.sprite = null;
		nextAngle = 0;
		oldangle = 0;
		targetScale = 0;
		m_go_dxdy.SetActive (false);
		pic_layer_scale = 0;
		mPlayerVO = null;
		needMaxR = false;
		tail_ps = null;
		circle_layer = null;
		startTick = 0;
		isNeedToPos = false;

		m_go_taildxdy.transform.localRotation = Quaternion.identity;
		m_go_taildxdy.SetActive (false);

		MyTools.DestroyChildren (m_go_taildxdy);
	}

	Vector2 tweenPos = Vector2.zero;
	GameViewWinMediator.OnTweenSporeCallBack callback;
	/// <summary>
	/// For 0.1 seconds of real time, Update moves the ball 10% of the way to toPos each frame and
	/// skips updatePos. It then invokes call with this gameObject.
	/// </summary>
	public void tweenToTarget(Vector2 toPos,GameViewWinMediator.OnTweenSporeCallBack call){
		isNeedToPos = true;
		startTick = Time.realtimeSinceStartup;
		tweenPos = toPos;
		callback = call;
	}

	void tweenToTargetUpdate(){
		if (isNeedToPos) {
			if(Time.realtimeSinceStartup - startTick < 0.1f){
				Vector3 nowPos = transform.localPosition;
				float _x = tweenPos.x;
				float _y = tweenPos.y;
				_x = (nowPos.x + (_x - nowPos.x) * 0.1f);
				_y = (nowPos.y + (_y - nowPos.y) * 0.1f);
				transform.localPosition = new Vector3(_x,_y,nowPos.z);
			}else{
				// Ends the tween, so control returns to updatePos; the callback runs at most once
				// per tweenToTarget.
				isNeedToPos = false;
				if(callback!=null && callback.Target.ToString() != "null" && gameObject != null){
					callback(gameObject);
				}
			}
		}
	}


}
