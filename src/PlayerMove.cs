/*
 * Runs the player ship. Each physics step it aims the ship at the pointer, fires the main gun and
 * every owned add-on weapon on their own cooldowns, and ticks the booster, zero-point and barrier
 * timers. It also writes progress to PlayerPrefs about once a second. Purchases go through the
 * upgrade button handlers: each spends Money and PowerStone, raises a level in BasicLevel,
 * AddonLev or SuperLevels, then calls AddonShopSet or SuperSet to rebuild every derived power,
 * cooldown and shop label from those levels. Start must run Load before those rebuilds.
 * GM.GameStart is the shared pause flag: the shop and warp panels clear it, and combat runs only
 * while it is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component holds both combat state and saved progress. The per-letter fields A to P line up
/// with AddonLev indexes 0 to 15. The public references must be assigned before Start, because
/// Start and FixedUpdate use them without null checks.
/// </summary>
public class PlayerMove : MonoBehaviour {

	public GMMove GM;
	public AdMobMove Ad;

	public GameObject UI_Shop;
	public GameObject UI_BurnTime;

	public GameObject Ship;

	public GameObject ShootArea;
	
	public GameObject AddonA;
	public GameObject AddShotA;
	public GameObject AddShotB;

	public GameObject AddonB;
	public GameObject GPSShotA;
	public GameObject GPSShotB;

	public GameObject AddonC;
	public GameObject BomShotA;
	public GameObject BomShotB;

	public GameObject AddonD;
	public GameObject Laser;

	public GameObject AddonE;
	public GameObject BackShotA;

	public GameObject AddonF;
	public GameObject MoblieShotA;

	public GameObject AddonG;
	public GameObject BulletG;

	public GameObject AddonH;
	public GameObject Magnet;

	public GameObject AddonI;
	public GameObject SideShotA;
	public GameObject SideShotB;

	public GameObject AddonJ;
	public GameObject AddonK;
	public GameObject AddonN;
	public GameObject AddonO;
	public GameObject AddonP;

	public Text Txt_BurnTime;
	public Text Txt_Money;
	public Text Txt_InMoney;
    public Text Txt_Level;
	public Text Txt_LevelCost;
	public Text Txt_About;
	public Text Txt_KillStone;
	public Text Txt_LevelA;
	public Text Txt_LevelCostA;
	public Text Txt_AboutA;
	public Text Txt_LevelB;
	public Text Txt_LevelCostB;
	public Text Txt_AboutB;
	public Text Txt_LevelC;
	public Text Txt_LevelCostC;
	public Text Txt_AboutC;
	public Text Txt_LevelD;
	public Text Txt_LevelCostD;
	public Text Txt_AboutD;
	public Text Txt_LevelE;
	public Text Txt_LevelCostE;
	public Text Txt_AboutE;
	public Text Txt_LevelF;
	public Text Txt_LevelCostF;
	public Text Txt_AboutF;
	public Text Txt_LevelG;
	public Text Txt_LevelCostG;
	public Text Txt_AboutG;
	public Text Txt_LevelH;
	public Text Txt_LevelCostH;
	public Text Txt_AboutH;
	public Text Txt_LevelI;
	public Text Txt_LevelCostI;
	public Text Txt_AboutI;
	public Text Txt_LevelJ;
	public Text Txt_LevelCostJ;
	public Text Txt_AboutJ;
	public Text Txt_LevelK;
	public Text Txt_LevelCostK;
	public Text Txt_AboutK;
	public Text Txt_LevelL;
	public Text Txt_LevelCostL;
	public Text Txt_AboutL;
	public Text Txt_LevelM;
	public Text Txt_LevelCostM;
	public Text Txt_AboutM;
	public Text Txt_LevelN;
	public Text Txt_LevelCostN;
	public Text Txt_AboutN;
	public Text Txt_LevelO;
	public Text Txt_LevelCostO;
	public Text Txt_AboutO;
	public Text Txt_LevelP;
	public Text Txt_LevelCostP;
	public Text Txt_AboutP;

	public AudioSource BasicSound;

	/// <summary>
	/// Seconds left. It counts down only while GM.GameStart is set and is saved, so it carries over
	/// between sessions.
	/// </summary>
	public float BurnTime; //부스터 (임시)
	
	/// <summary>
	/// Degrees about Z, counterclockwise from screen up, in the range 0 to 360. It is also the
	/// heading passed to most shots.
	/// </summary>
	public float LookAngle; //에임 방향
	public float Speed;
	/// <summary>
	/// Each CoolMax value is rebuilt by AddonShopSet from a level. Each CoolCur counts down by the
	/// step time and, once at or below zero, triggers a shot and is reset to its CoolMax.
	/// </summary>
	public float CoolMax; //주무기 쿨타임
	public float CoolCur; //주무기 현재쿨타임
	public float CoolMaxA; //추가무기A 쿨타임
	public float CoolCurA; //추가무기A 현재쿨타임
	public float CoolMaxB; //추가무기B 쿨타임
	public float CoolCurB; //추가무기B 현재쿨타임
	public float CoolMaxC; //추가무기C 쿨타임
	public float CoolCurC; //추가무기C 현재쿨타임
	public float CoolMaxE; //추가무기E 쿨타임
	public float CoolCurE; //추가무기E 현재쿨타임
	public float CoolMaxF; //추가무기F 쿨타임
	public float CoolCurF; //추가무기F 현재쿨타임
	public float CoolMaxG; //추가무기G 쿨타임
	public float CoolCurG; //추가무기G 현재쿨타임
	public float CoolMaxI; //추가무기I 쿨타임
	public float CoolCurI; //추가무기I 현재쿨타임
	public float CoolMaxJ; //추가무기J 쿨타임
	public float CoolCurK; //추가무기K 현재쿨타임
	public float CoolMaxK; //추가무기K 쿨타임
	/// <summary>
	/// Percent chances from 0 to 90, compared against Random.Range(0, 100) on each shot that can
	/// roll for them.
	/// </summary>
	public float PersentL; //추가무기L 발동률
	public float PersentM; //추가무기M 발동률
	public float CoolCurN; //추가무기N 현재쿨타임
	public float CoolMaxN; //추가무기N 쿨타임
	public float CoolMaxO; //추가무기O 쿨타임
	public float CoolMaxP; //추가무기P 쿨타임

	/// <summary>
	/// Main-gun damage, 1 + 5 × BasicLevel. Every add-on multiplies its own factor onto it, so
	/// raising BasicLevel strengthens all weapons.
	/// </summary>
	public double Power; //기본 레이저 공격력
	public float PowerA; //추가무기A 파워
	public float PowerB; //추가무기B 파워
	public float PowerC; //추가무기C 파워
	public float PowerD; //추가무기D 파워
	public float PowerE; //추가무기E 파워
	public float PowerF; //추가무기F 파워
	public float AngleF; //추가무기F 각도
	public float PowerG; //추가무기G 파워
	public float PowerH; //추가무기H 파워
	public float RangeH; //추가무기H 범위
	public float PowerI; //추가무기I 파워
	public float PowerJ; //추가무기J 파워
	public float PowerK; //추가무기K 파워
	public float PowerL; //추가무기L 지속력
	public float PowerM; //추가무기M 파워
	public float PowerN; //추가무기N 파워
	public float PowerO; //추가무기O 파워
	public float PowerP; //추가무기P 지속력

	public Text[] Super_Levels;
	public Text[] Super_Moneys;
	public Text[] Super_Abouts;

	/// <summary>
	/// Five entries. SuperSet maps indexes 0 to 3 onto SuperPowerA to D and index 4 onto
	/// SuperPowerE, so this array and the three Super_ text arrays need at least five slots.
	/// </summary>
	public int[] SuperLevels; //초월 - 레이저, 에너지, IPS, 냉동포, 워프

	public float SuperPowerA; //초월 - 레이저 관통
	public float SuperPowerB; //초월 - 에너지 관통
	public float SuperPowerC; //초월 - IPS 관통
	public float SuperPowerD; //초월 - 냉동포 관통
	public float SuperPowerE; //초월 - 워프 효율

	/// <summary>
	/// Kept as a double and saved as a string, so totals beyond the int range survive a reload.
	/// Load also folds in a legacy int balance.
	/// </summary>
	public double Money; //자금
	public int BeforeMoney; //구형버전 자금
	public int PowerStone; //파워스톤
	public int Stone; //스팟젬

	public int BasicLevel; //주무기 레벨
	/// <summary>
	/// Needs at least 16 slots, since AddonShopSet and AddonSet index up to 15. AddonShopSet clamps
	/// each entry to its cap: 500 for M, 50 for P and 5000 for the rest.
	/// </summary>
	public int[] AddonLev; //추가무기 A~P 레벨 = 0~15
	public int KillStones; //파괴한 운석 개수

	/// <summary>
	/// Countdown to the next Save call. It is reset to 1 second after each save and keeps ticking
	/// while paused.
	/// </summary>
	public float SaveTime;

	/// <summary>
	/// AddonSet copies PowerO and CoolMaxO into BigBang_Power and BigBang_CoolMax only while add-on
	/// O is owned. BigBang_CoolCur is saved and restored across sessions.
	/// </summary>
	public float BigBang_CoolMax; //콜드짐 - 영점에너지 쿨타임
	public float BigBang_CoolCur; //콜드짐 - 영점에너지 현재쿨타임
	public float BigBang_Power; //콜드짐 - 영점에너지 파워
	public Animator BigBang_Ani;
	public Image BigBang_Img;
	public AudioSource BigBang_Sound;

	/// <summary>
	/// Barrier_Power is the barrier's remaining active time in seconds, set from PowerP by
	/// BarrierAct. Unlike Barrier_CoolCur it is not saved.
	/// </summary>
	public float Barrier_CoolMax; //콜드짐 - 방벽 쿨타임
	public float Barrier_CoolCur; //콜드짐 - 방벽 현재쿨타임
	public float Barrier_Power; //콜드짐 - 방벽 파워
	public Animator Barrier_Ani;
	public GameObject Barrier_Obj;
	public Image Barrier_Img;
	public AudioSource Barrier_Sound;

	public GameObject UI_Warp;
	public GameObject Skill_Warp;
	public GameObject Txt_Warn;
	public Text Txt_Warp;
	
	/// <summary>
	/// ScreenToWorldPoint gives a world point that is normalized and used as a direction.
	/// Vector3.Angle ignores length, so zeroing Z after normalizing does not skew the angle.
	/// </summary>
	private void SetTargetArea() //에임 지정
	{
		if (GM.GameStart)
		{
			Vector3 LookNormal = Camera.main.ScreenToWorldPoint(Input.mousePosition).normalized; //마우스 위치-카메라 위치 정규화

			Vector3 Look = new Vector3(LookNormal.x, LookNormal.y, 0); //Z축값 보정

			// Vector3.Angle is unsigned (0 to 180), so the pointer's side picks the direction. A
			// pointer at world (1, 1) gives 360 − 45 = 315, a clockwise turn to the upper right.
			// At (−1, 1) it gives 45, a counterclockwise turn to the upper left.
			if (Look.x >= 0f)
			{
				LookAngle = 360f - Vector3.Angle(new Vector3(0f, 1f, 0f), Look);
			}
			else
			{
				LookAngle = Vector3.Angle(new Vector3(0f, 1f, 0f), Look);
			}
			
			// Only Z is rotated, so the ship stays flat in the 2D plane.
			Ship.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, LookAngle));
		}
	}
	
	
	/// <summary>
	/// Load must come first, because AddonShopSet and SuperSet derive every power, cooldown and
	/// label from the loaded levels.
	/// </summary>
	void Start ()
	{
		Load();
		AddonShopSet();
		SuperSet();
	}
	
	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime equals the fixed step, so every countdown here advances
	/// in fixed-step increments. Labels and the save timer update even while paused; combat,
	/// cooldowns and the booster run only while GM.GameStart is set.
	/// </summary>
	void FixedUpdate ()
	{
		// Refreshed every fixed step, paused or not, so spending in the shop shows at once. The
		// "#,##0" format groups thousands and rounds to a whole amount.
		Txt_Money.text = "- 자금 : " + Money.ToString("#,##0") + "원";
			
		Txt_InMoney.text = "▣ 자금 : " + Money.ToString("#,##0") + "원\n▣ 파워스톤: " + PowerStone.ToString("#,##0") + "개";
		
		Txt_KillStone.text = "파괴한 운석 : " + KillStones.ToString("#,##0") + "개";

		if (GM.GameStart)
		{
			// Repeated on every running step, so the banner shown by ShopOpen cannot stay up once
			// play resumes by any route.
			Ad.HideBannerView();
			
			SetTargetArea();
		
			// The step that fires resets the timer instead of decrementing it. The real interval
			// is therefore CoolMax rounded up to whole fixed steps plus one more step: 0.5 s at
			// 0.02 s steps gives about 26 steps.
			if (CoolCur <= 0) //주무기 쿨타임 계산
			{
				CoolCur = CoolMax;
				
				// Each shot starts at multiplier 1 and plain Power; the M roll below may raise
				// both.
				float RatePowerMC = 1f;
				double RatePowerC = Power;
				
				// Add-on M roll: if M's level is above zero and the roll falls within PersentM,
				// the first multiplier becomes 2 and damage is scaled by PowerM. At M level 10
				// that is a 15% chance of 1.5× damage.
				if (AddonLev[12] > 0 && UnityEngine.Random.Range(0f, 100f) <= PersentM) //추가무기M 발동
				{
					RatePowerMC = 2.0f;
					RatePowerC = RatePowerC * PowerM;
				}
				
				// Add-on L replaces the normal shot rather than adding one. On a roll within
				// PersentL, MakeBullet gets 4 instead of 0 as its first argument, PowerL and the
				// extra flags, and the multiplier plus 0.25. An M bonus from the roll above
				// carries into this shot.
				if (AddonLev[11] > 0 && UnityEngine.Random.Range(0f, 100f) <= PersentL) //추가무기L 발동 - 보너스레이저
				{
					GM.GetComponent<BulletPooling> ()
						.MakeBullet (4, RatePowerMC + 0.25f, RatePowerC, 50, LookAngle, PowerL, 0, 1, 2, ShootArea.transform.position, Ship.transform.localRotation, SuperPowerA);
				}
				else
				{
					GM.GetComponent<BulletPooling> ()
						.MakeBullet (0, RatePowerMC, RatePowerC, 50, LookAngle, 0, 0, 0, 0, ShootArea.transform.position, Ship.transform.localRotation, SuperPowerA);
				}
				
				BasicSound.Play();
			}
			else
			{
				CoolCur -= Time.deltaTime;
			}
		
			// Runs after the main gun on each running step and fires or updates every owned
			// add-on.
			AddonSet();
		
			// The booster label shows only while time remains. For example, 5.6 seconds left
			// displays as 06, because the "00" format rounds.
			if (BurnTime > 0)
			{
				BurnTime -= Time.deltaTime; //남은 시간 계산
				
				UI_BurnTime.SetActive(true);
				
				Txt_BurnTime.text = BurnTime.ToString("00") + "초"; //시간 표시
			}
			else
			{
				UI_BurnTime.SetActive(false);
			}
			
			BigBangSet(); //빅뱅 관리
			
			BarrierSet(); //방벽 관리
		}
		
		// Saves about once a second of fixed-step time, whatever the pause flag, so purchases made
		// in the shop are written within a second.
		if (SaveTime <= 0)
		{
			SaveTime = 1;
			
			Save(); //1초마다 저장
		}
		else
		{
			SaveTime -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Walks add-ons A to P by AddonLev index. An owned add-on (level above zero) has its visual
	/// shown and either fires on its own cooldown or has its stats pushed into its component each
	/// step. An unowned one is hidden. Indexes 11 and 12 (L and M) have no block here; they act
	/// only through the rolls on shots.
	/// </summary>
	public void AddonSet() //추가무기 레이저, 발사체 활성화
	{
		// Looks up the object tagged GM on every call and takes GameStart and BulletPooling from
		// it, not from the GM field.
		GameObject GameMgr = GameObject.FindGameObjectWithTag("GM");
		
		if (GameMgr.GetComponent<GMMove> ().GameStart)
		{
			if (AddonLev[0] > 0) //추가무기A 발동
			{
				AddonA.SetActive (true);
				
				// Same cooldown pattern as the main gun. Both barrels share one timer and fire
				// together, each shot dealing Power × PowerA. For example, main gun level 10 and A
				// level 10 give 51 × 2 = 102.
				if (CoolCurA <= 0) //추가무기A 쿨타임 계산
				{
					float RatePowerMA = 1f;
					double RatePowerA = Power * PowerA;
				
					if (AddonLev[12] > 0 && UnityEngine.Random.Range(0f, 100f) <= PersentM) //추가무기M 발동
					{
						RatePowerMA = 2.0f;
						RatePowerA = RatePowerA * PowerM;
					}
				
					CoolCurA = CoolMaxA;
					GameMgr.GetComponent<BulletPooling> ()
						.MakeBullet (0, RatePowerMA, RatePowerA, 50, LookAngle, 0, 0, 0, 0, AddShotA.transform.position, Ship.transform.localRotation, SuperPowerA);
					GameMgr.GetComponent<BulletPooling> ()
						.MakeBullet (0, RatePowerMA, RatePowerA, 50, LookAngle, 0, 0, 0, 0, AddShotB.transform.position, Ship.transform.localRotation, SuperPowerA);
				}
				else
				{
					CoolCurA -= Time.deltaTime;
				}
			}
			else
			{
				AddonA.SetActive (false);
			}
			
			// B and C skip the M roll and always pass 1 as the first multiplier. B passes
			// SuperPowerB and C passes SuperPowerC instead of SuperPowerA.
			if (AddonLev[1] > 0) //추가무기B 발동
			{
				AddonB.SetActive (true);
				
				if (CoolCurB <= 0) //추가무기B 쿨타임 계산
				{
					CoolCurB = CoolMaxB;
					GameMgr.GetComponent<BulletPooling> ().MakeBullet (1, 1f, Power * PowerB, 40, LookAngle, 0, 1, 0, 0, GPSShotA.transform.position, 
						Ship.transform.localRotation, SuperPowerB);
					GameMgr.GetComponent<BulletPooling> ().MakeBullet (1, 1f, Power * PowerB, 40, LookAngle, 0, 1, 0, 0, GPSShotB.transform.position, 
						Ship.transform.localRotation, SuperPowerB);
				}
				else
				{
					CoolCurB -= Time.deltaTime;
				}
			}
			else
			{
				AddonB.SetActive (false);
			}
			
			if (AddonLev[2] > 0) //추가무기C 발동
			{
				AddonC.SetActive (true);
				
				if (CoolCurC <= 0) //추가무기C 쿨타임 계산
				{
					CoolCurC = CoolMaxC;
					GameMgr.GetComponent<BulletPooling> ().MakeBullet (2, 1f, Power * PowerC, 55, LookAngle, 0, 2, 0, 0, BomShotA.transform.position, 
						Ship.transform.localRotation, SuperPowerC);
					GameMgr.GetComponent<BulletPooling> ().MakeBullet (2, 1f, Power * PowerC, 55, LookAngle, 0, 2, 0, 0, BomShotB.transform.position, 
						Ship.transform.localRotation, SuperPowerC);
				}
				else
				{
					CoolCurC -= Time.deltaTime;
				}
			}
			else
			{
				AddonC.SetActive (false);
			}
			
			// D has no cooldown here. Its damage and SuperPowerD are pushed into LaserMove every
			// step, replacing the plain PowerD that AddonShopSet writes there.
			if (AddonLev[3] > 0) //추가무기D 발동
			{
				AddonD.SetActive (true);
				
				Laser.GetComponent<LaserMove> ().Power = Power * PowerD; //레이저 파이어볼 설정 업로드
				
				Laser.GetComponent<LaserMove> ().Super = SuperPowerD; //초월 - 냉동포 설정 업로드
			}
			else
			{
				AddonD.SetActive (false);
			}
			
			// E fires one shot opposite the aim, at LookAngle + 180. Its M bonus multiplier is 2.5
			// instead of 2.
			if (AddonLev[4] > 0) //추가무기E 발동
			{
				AddonE.SetActive(true);

				if (CoolCurE <= 0) //추가무기E 쿨타임 계산
				{
					float RatePowerME = 1f;
					double RatePowerE = Power * PowerE;
				
					if (AddonLev[12] > 0 && UnityEngine.Random.Range(0f, 100f) <= PersentM) //추가무기M 발동
					{
						RatePowerME = 2.5f;
						RatePowerE = RatePowerE * PowerM;
					}
					
					CoolCurE = CoolMaxE;
					GameMgr.GetComponent<BulletPooling>().MakeBullet(0, RatePowerME, RatePowerE, 50, LookAngle + 180, 0, 0, 0, 0, BackShotA.transform.position, 
						Ship.transform.localRotation, SuperPowerA);
				}
				else
				{
					CoolCurE -= Time.deltaTime;
				}
			}
			else
			{
				AddonE.SetActive(false);
			}
			
			if (AddonLev[5] > 0) //추가무기F 발동
			{
				AddonF.SetActive(true);
				
				// The F mount spins at 30 degrees per second and wraps at 360. Its shots head
				// along AngleF rather than LookAngle, so after 3 seconds from 0 they fly at 90.
				AngleF = (AngleF + Time.deltaTime * 30) % 360;
				AddonF.transform.rotation = Quaternion.Euler(new Vector3(0, 0, AngleF));

				if (CoolCurF <= 0) //추가무기F 쿨타임 계산
				{
					CoolCurF = CoolMaxF;
					GameMgr.GetComponent<BulletPooling>().MakeBullet(3, 1.5f, Power * PowerF, 60, AngleF, 0, 0, 0, 0, MoblieShotA.transform.position, 
						Ship.transform.localRotation, SuperPowerB);
				}
				else
				{
					CoolCurF -= Time.deltaTime;
				}
			}
			else
			{
				AddonF.SetActive(false);
			}
			
			if (AddonLev[6] > 0) //추가무기G 발동
			{
				AddonG.SetActive(true);
				
				if (CoolCurG <= 0) //추가무기G 쿨타임 계산
				{
					CoolCurG = CoolMaxG;
					// G makes a new object for each shot with Instantiate instead of going through
					// BulletPooling, and hands it the damage and SuperPowerC.
					GameObject Boom = Instantiate (BulletG, this.transform.position, Ship.transform.localRotation);
					Boom.GetComponent<BoomMove>().Power = Power * PowerG;
					Boom.GetComponent<BoomMove>().Super = SuperPowerC; //초월 - IPS 설정 업로드
				}
				else
				{
					CoolCurG -= Time.deltaTime;
				}
			}
			else
			{
				AddonG.SetActive(false);
			}
			
			// H has no cooldown. The magnet is kept active and receives PowerH and RangeH on every
			// step.
			if (AddonLev[7] > 0) //추가무기H 발동
			{
				AddonH.SetActive(true);
				Magnet.SetActive(true);
				Magnet.GetComponent<MagnetMove> ().Power = PowerH;
				Magnet.GetComponent<MagnetMove> ().Range = RangeH;
			}
			else
			{
				AddonH.SetActive(false);
				Magnet.SetActive(false);
			}
			
			if (AddonLev[8] > 0) //추가무기I 발동
			{
				AddonI.SetActive (true);
				
				if (CoolCurI <= 0) //추가무기I 쿨타임 예산
				{
					float RatePowerMI = 1f;
					double RatePowerI = Power * PowerI;
				
					if (AddonLev[12] > 0 && UnityEngine.Random.Range(0f, 100f) <= PersentM) //추가무기M 발동
					{
						RatePowerMI = 2.0f;
						RatePowerI = RatePowerI * PowerM;
					}
					
					CoolCurI = CoolMaxI;
					GameMgr.GetComponent<BulletPooling> ()
						.MakeBullet (0, RatePowerMI, RatePowerI, 50, LookAngle + 90, 0, 0, 0, 0, SideShotA.transform.position, Ship.transform.localRotation, SuperPowerA);
					GameMgr.GetComponent<BulletPooling> ()
						.MakeBullet (0, RatePowerMI, RatePowerI, 50, LookAngle - 90, 0, 0, 0, 0, SideShotB.transform.position, Ship.transform.localRotation, SuperPowerA);
				}
				else
				{
					CoolCurI -= Time.deltaTime;
				}
			}
			else
			{
				AddonI.SetActive (false);
			}
			
			// J and N each drive a RoboMove, and K drives a ShootGunMove. Those components get
			// power, SuperPower and cooldown every step and are not fired from here.
			if (AddonLev[9] > 0) //추가무기J 발동
			{
				AddonJ.SetActive (true);
				AddonJ.GetComponent<RoboMove> ().Power = Power * PowerJ; //미니로봇 파워 업로드
				AddonJ.GetComponent<RoboMove> ().Super = SuperPowerB; //초월 - 에너지 설정 업로드
				AddonJ.GetComponent<RoboMove> ().CoolMax = CoolMaxJ; //미니로봇 쿨타임 업로드
			}
			else
			{
				AddonJ.SetActive (false);
			}
			
			if (AddonLev[10] > 0) //추가무기K 발동
			{
				AddonK.SetActive (true);
				AddonK.GetComponent<ShootGunMove> ().Power = Power * PowerK; //파워샷건 파워 업로드
				AddonK.GetComponent<ShootGunMove> ().Super = SuperPowerC; //초월 - IPS 설정 업로드
				AddonK.GetComponent<ShootGunMove> ().CoolMax = CoolMaxK; //파워샷건 쿨타임 업로드
			}
			else
			{
				AddonK.SetActive (false);
			}

			if (AddonLev[13] > 0) //추가무기N 발동
			{
				AddonN.SetActive(true);
				AddonN.GetComponent<RoboMove>().Power = Power * PowerN; //드론 파워 업로드
				AddonN.GetComponent<RoboMove>().Super = SuperPowerB; //초월 - 에너지 설정 업로드
				AddonN.GetComponent<RoboMove>().CoolMax = CoolMaxN; //드론 쿨타임 업로드
			}
			else
			{
				AddonN.SetActive(false);
			}
			
			// O and P only copy stats into the zero-point and barrier fields; those abilities fire
			// from BigBangAct and BarrierAct.
			if (AddonLev[14] > 0) //추가무기O 발동
			{
				AddonO.SetActive(true);

				BigBang_Power = PowerO;
				BigBang_CoolMax = CoolMaxO;
			}
			else
			{
				AddonO.SetActive(false);
			}
			
			if (AddonLev[15] > 0) //추가무기P 발동
			{
				AddonP.SetActive(true);
				
				Barrier_CoolMax = CoolMaxP;
			}
			else
			{
				AddonP.SetActive(false);
			}
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////////////
	//추가무기 상점 텍스트 설정
	public void AddonShopSet()
	{
		// Rebuilds every derived stat and shop label from BasicLevel and AddonLev. Each block
		// clamps a level, derives power and cooldown, then picks one of three cost texts. Those
		// texts mirror the gates in the matching AddXUp, so a gate or price changed in one place
		// must change in the other. Main gun at level 10: Power 51, CoolMax 0.45, next cost 309.
		Power = 1 + BasicLevel * 5;
		// The fire delay shrinks by 0.005 per level until it reaches the 0.1 floor at level 80, so
		// the shown rate runs from 2.00 to 10.00 shots per second.
		CoolMax = Mathf.Clamp (0.5f - BasicLevel * 0.005f, 0.1f, 0.5f);
		
		Txt_Level.text = "- 레벨 : " + BasicLevel;
		// Cost grows 20% per level and is capped at 300,000,000 from level 86 on.
		Txt_LevelCost.text = "비용 : " + Math.Min (Math.Floor (50 * Math.Pow (1.2f, BasicLevel)), 300000000).ToString("#,##0") + "원";
		Txt_About.text = "- 공격력 " + Power.ToString ("0") + "\n- 연사력 " + (1f / CoolMax).ToString ("0.00");
		
		//추가무기 A 레벨=0~5000
		AddonLev[0] = Mathf.Clamp (AddonLev[0], 0, 5000);
		
		PowerA = 1 + AddonLev[0] * 0.1f;
		CoolMaxA = Mathf.Clamp (0.5f - AddonLev[0] * 0.005f, 0.1f, 0.5f);
		
		Txt_LevelA.text = "- 레벨 : " + AddonLev[0];

		if (BasicLevel >= 10 && AddonLev[0] < 5000)
		{
			Txt_LevelCostA.text = "비용 : " + Math.Min(Math.Floor(70 * Math.Pow(1.25, AddonLev[0])), 300000000).ToString("#,##0") + "원";
		}
		else if (BasicLevel < 10 && AddonLev[0] < 5000)
		{
			Txt_LevelCostA.text = "기본 무기 레벨 10 이상";
		}
		else
		{
			Txt_LevelCostA.text = "강화 완료";
		}
		
		Txt_AboutA.text = "- 공격력 " + (Power * PowerA).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxA).ToString ("0.00");
		
		//추가무기 B 레벨=0~5000
		AddonLev[1] = Mathf.Clamp (AddonLev[1], 0, 5000);
		
		PowerB = 1 + AddonLev[1] * 0.2f;
		CoolMaxB = Mathf.Clamp (0.5f - AddonLev[1] * 0.005f, 0.1f, 0.5f);
		
		Txt_LevelB.text = "- 레벨 : " + AddonLev[1];
		
		if (BasicLevel >= 30 && AddonLev[1] < 5000)
		{
			Txt_LevelCostB.text = "비용 : " + Math.Min(Math.Floor(90 * Math.Pow(1.25, AddonLev[1])), 300000000).ToString("#,##0") + "원";
		}
		else if (BasicLevel < 30 && AddonLev[1] < 5000)
		{
			Txt_LevelCostB.text = "기본 무기 레벨 30 이상";
		}
		else
		{
			Txt_LevelCostB.text = "강화 완료";
		}
		
		Txt_AboutB.text = "- 공격력 " + (Power * PowerB).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxB).ToString ("0.00");
		
		//추가무기 C 레벨=0~5000
		AddonLev[2] = Mathf.Clamp (AddonLev[2], 0, 5000);
		
		PowerC = 1 + AddonLev[2] * 0.3f;
		// C's delay floors at 0.2 instead of 0.1, reached at level 60.
		CoolMaxC = Mathf.Clamp (0.5f - AddonLev[2] * 0.005f, 0.2f, 0.5f);
		
		Txt_LevelC.text = "- 레벨 : " + AddonLev[2];
		
		if (BasicLevel >= 40 && AddonLev[2] < 5000)
		{
			Txt_LevelCostC.text = "비용 : " + Math.Min(Math.Floor(110 * Math.Pow(1.25, AddonLev[2])), 300000000).ToString("#,##0") + "원";
		}
		else if (BasicLevel < 40 && AddonLev[2] < 5000)
		{
			Txt_LevelCostC.text = "기본 무기 레벨 40 이상";
		}
		else
		{
			Txt_LevelCostC.text = "강화 완료";
		}
		
		Txt_AboutC.text = "- 공격력 " + (Power * PowerC).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxC).ToString ("0.00");
		
		//추가무기 D 레벨=0~5000
		AddonLev[3] = Mathf.Clamp (AddonLev[3], 0, 5000);
		
		// D starts at 0.2 rather than 1 and is shown with two decimals. While D is owned, AddonSet
		// later writes Power × PowerD to the laser.
		PowerD = 0.2f + AddonLev[3] * 0.1f;
		Laser.GetComponent<LaserMove> ().Power = PowerD;
		
		Txt_LevelD.text = "- 레벨 : " + AddonLev[3];
		
		if (BasicLevel >= 50 && AddonLev[3] < 5000)
		{
			Txt_LevelCostD.text = "비용 : " + Math.Min(Math.Floor(130 * Math.Pow(1.25, AddonLev[3])), 300000000).ToString("#,##0") + "원";
		}
		else if (BasicLevel < 50 && AddonLev[3] < 5000)
		{
			Txt_LevelCostD.text = "기본 무기 레벨 50 이상";
		}
		else
		{
			Txt_LevelCostD.text = "강화 완료";
		}
		
		Txt_AboutD.text = "- 공격력 " + (Power * PowerD).ToString ("0.00");
		
		//추가무기 E 레벨=0~5000
		AddonLev[4] = Mathf.Clamp (AddonLev[4], 0, 5000);
		
		PowerE = 1 + AddonLev[4] * 0.2f;
		CoolMaxE = Mathf.Clamp (0.5f - AddonLev[4] * 0.005f, 0.1f, 0.5f);
		
		Txt_LevelE.text = "- 레벨 : " + AddonLev[4];
		
		if (AddonLev[0] >= 35 && AddonLev[4] < 5000)
		{
			Txt_LevelCostE.text = "비용 : " + Math.Min(Math.Floor(150 * Math.Pow(1.3f, AddonLev[4])), 300000000).ToString("#,##0") + "원";
		}
		else if (AddonLev[0] < 35 && AddonLev[4] < 5000)
		{
			Txt_LevelCostE.text = "보조 무기 레벨 35 이상";
		}
		else
		{
			Txt_LevelCostE.text = "강화 완료";
		}
		
		Txt_AboutE.text = "- 공격력 " + (Power * PowerE).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxE).ToString ("0.00");
		
		//추가무기 F 레벨=0~5000
		AddonLev[5] = Mathf.Clamp (AddonLev[5], 0, 5000);
		
		PowerF = 1 + AddonLev[5] * 0.3f;
		CoolMaxF = Mathf.Clamp (0.5f - AddonLev[5] * 0.005f, 0.1f, 0.5f);
		
		Txt_LevelF.text = "- 레벨 : " + AddonLev[5];
		
		if (AddonLev[1] >= 35 && AddonLev[5] < 5000)
		{
			Txt_LevelCostF.text = "비용 : " + Math.Min(Math.Floor(170 * Math.Pow(1.3f, AddonLev[5])), 300000000).ToString("#,##0") + "원";
		}
		else if (AddonLev[1] < 35 && AddonLev[5] < 5000)
		{
			Txt_LevelCostF.text = "GPS 추적 미사일 레벨 35 이상";
		}
		else
		{
			Txt_LevelCostF.text = "강화 완료";
		}
		
		Txt_AboutF.text = "- 공격력 " + (Power * PowerF).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxF).ToString ("0.00");
		
		//추가무기 G 레벨=0~5000
		AddonLev[6] = Mathf.Clamp (AddonLev[6], 0, 5000);
		
		PowerG = 1 + AddonLev[6] * 0.35f;
		// G's delay starts at 3.5 seconds and drops 0.05 per level to a 1-second floor at level
		// 50.
		CoolMaxG = Mathf.Clamp (3.5f - AddonLev[6] * 0.05f, 1f, 3.5f);
		
		Txt_LevelG.text = "- 레벨 : " + AddonLev[6];
		
		if (AddonLev[2] >= 35 && AddonLev[6] < 5000)
		{
			Txt_LevelCostG.text = "비용 : " + Math.Min(Math.Floor(190 * Math.Pow(1.3f, AddonLev[6])), 300000000).ToString("#,##0") + "원";
		}
		else if (AddonLev[2] < 35 && AddonLev[6] < 5000)
		{
			Txt_LevelCostG.text = "기폭 미사일 레벨 35 이상";
		}
		else
		{
			Txt_LevelCostG.text = "강화 완료";
		}
		
		Txt_AboutG.text = "- 공격력 " + (Power * PowerG).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxG).ToString ("0.00");
		
		//추가무기 H 레벨=0~5000
		AddonLev[7] = Mathf.Clamp (AddonLev[7], 0, 5000);
		
		// This value falls with level: 0.15 + 0.8 × 0.9^level. Level 0 gives 0.95, and level 10
		// gives about 0.429, shown as 42.89%.
		PowerH = 0.15f + 0.8f * Mathf.Pow (0.9f, AddonLev[7]);
		// The 6.5 floor sits above the 6.15 base, so levels 0 and 1 both give 6.5. The 25 cap is
		// reached at level 54.
		RangeH = Mathf.Clamp (6.15f + AddonLev[7] * 0.35f, 6.5f, 25);
		
		Txt_LevelH.text = "- 레벨 : " + AddonLev[7];
		
		if (AddonLev[3] >= 35 && AddonLev[7] < 5000)
		{
			Txt_LevelCostH.text = "비용 : " + Math.Min(Math.Floor(210 * Math.Pow(1.3f, AddonLev[7])), 300000000).ToString("#,##0") + "원";
		}
		else if (AddonLev[3] < 35 && AddonLev[7] < 5000)
		{
			Txt_LevelCostH.text = "플라즈마 레이저 레벨 35 이상";
		}
		else
		{
			Txt_LevelCostH.text = "강화 완료";
		}
		
		Txt_AboutH.text = "- 둔화율 " + (PowerH * 100).ToString ("0.00") + "%\n" + "- 범위 " + RangeH.ToString ("0.00");
		
		//추가무기 I 레벨=0~5000
		AddonLev[8] = Mathf.Clamp (AddonLev[8], 0, 5000);
		
		PowerI = 1 + AddonLev[8] * 0.2f;
		CoolMaxI = Mathf.Clamp (0.5f - AddonLev[8] * 0.005f, 0.1f, 0.5f);
		
		Txt_LevelI.text = "- 레벨 : " + AddonLev[8];
		
		if (AddonLev[4] >= 30 && AddonLev[8] < 5000)
		{
			Txt_LevelCostI.text = "비용 : " + Math.Min(Math.Floor(230 * Math.Pow(1.3f, AddonLev[8])), 300000000).ToString("#,##0") + "원";
		}
		else if (AddonLev[4] < 30 && AddonLev[8] < 5000)
		{
			Txt_LevelCostI.text = "후방 무기 레벨 30 이상";
		}
		else
		{
			Txt_LevelCostI.text = "강화 완료";
		}
		
		Txt_AboutI.text = "- 공격력 " + (Power * PowerI).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxI).ToString ("0.00");
		
		//추가무기 J 레벨=0~5000
		AddonLev[9] = Mathf.Clamp (AddonLev[9], 0, 5000);
		
		PowerJ = 1 + AddonLev[9] * 0.4f;
		CoolMaxJ = Mathf.Clamp (0.5f - AddonLev[9] * 0.005f, 0.2f, 0.5f);
		
		Txt_LevelJ.text = "- 레벨 : " + AddonLev[9];
		
		if (AddonLev[5] >= 30 && AddonLev[9] < 5000)
		{
			Txt_LevelCostJ.text = "비용 : " + Math.Min(Math.Floor(250 * Math.Pow(1.3f, AddonLev[9])), 300000000).ToString("#,##0") + "원";
		}
		else if (AddonLev[5] < 30 && AddonLev[9] < 5000)
		{
			Txt_LevelCostJ.text = "소형 인공위성 레벨 30 이상";
		}
		else
		{
			Txt_LevelCostJ.text = "강화 완료";
		}
		
		Txt_AboutJ.text = "- 공격력 " + (Power * PowerJ).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxJ).ToString ("0.00");
		
		//추가무기 K 레벨=0~5000
		AddonLev[10] = Mathf.Clamp (AddonLev[10], 0, 5000);
		
		PowerK = 1 + AddonLev[10] * 1.25f;
		CoolMaxK = Mathf.Clamp (2f - AddonLev[10] * 0.02f, 1f, 2f);
		
		Txt_LevelK.text = "- 레벨 : " + AddonLev[10];
		
		if (AddonLev[6] >= 40 && AddonLev[10] < 5000)
		{
			Txt_LevelCostK.text = "비용 : " + Math.Min(Math.Floor(270 * Math.Pow(1.3f, AddonLev[10])), 300000000).ToString("#,##0") + "원";
		}
		else if (AddonLev[6] < 40 && AddonLev[10] < 5000)
		{
			Txt_LevelCostK.text = "EMP 충격파 레벨 40 이상";
		}
		else
		{
			Txt_LevelCostK.text = "강화 완료";
		}
		
		Txt_AboutK.text = "- 공격력 " + (Power * PowerK).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxK).ToString ("0.00");

		//추가무기 L 레벨=0~5000
		AddonLev[11] = Mathf.Clamp (AddonLev[11], 0, 5000);

		PowerL = 0.5f + AddonLev[11] * 0.05f;
		// L's chance rises 2% per level and stops at 90% from level 45. PowerL grows 0.05 per
		// level from 0.5.
		PersentL = Mathf.Clamp (AddonLev[11] * 2f, 0, 90);

		Txt_LevelL.text = "- 레벨 : " + AddonLev[11];

		if (AddonLev[7] >= 50 && AddonLev[11] < 5000)
		{
			Txt_LevelCostL.text = "비용 : " + Math.Min(Math.Floor(290 * Math.Pow(1.3f, AddonLev[11])), 300000000).ToString("#,##0") + "원";
		}
		else if (AddonLev[7] < 50 && AddonLev[11] < 5000)
		{
			Txt_LevelCostL.text = "자기장 방출기 레벨 50 이상";
		}
		else
		{
			Txt_LevelCostL.text = "강화 완료";
		}

		Txt_AboutL.text = "- 지속력 " + PowerL.ToString ("0.00") + "초\n" + "- 확률 " + PersentL.ToString ("0") + "%";

		//추가무기 M 레벨=0~500
		AddonLev[12] = Mathf.Clamp (AddonLev[12], 0, 500);

		// M caps at level 500, and its chance reaches 90% at level 60. PowerM is a damage factor
		// shown as a percentage: level 20 gives 2.0, shown as 200%, with a 30% chance.
		PowerM = 1 + AddonLev[12] * 0.05f;
		PersentM = Mathf.Clamp (AddonLev[12] * 1.5f, 0, 90);

		Txt_LevelM.text = "- 레벨 : " + AddonLev[12];

		if (AddonLev[8] >= 60 && AddonLev[12] < 500)
		{
			// M, N and O also cost one PowerStone each, and M's money cap is 600,000,000 instead
			// of 300,000,000.
			Txt_LevelCostM.text = "비용 : " + Math.Min (Math.Floor (300 * Math.Pow (1.35f, AddonLev[12])), 600000000).ToString ("#,##0")
					+ "원\n" + "파워스톤 1개";
		}
		else if (AddonLev[8] < 60 && AddonLev[12] < 500)
		{
			Txt_LevelCostM.text = "측방 무기 레벨 60 이상";
		}
		else
		{
			Txt_LevelCostM.text = "강화 완료";
		}

		Txt_AboutM.text = "- 추가피해 " + (PowerM * 100).ToString ("0") + "%\n- 확률 " + PersentM.ToString ("0") + "%";

		//추가무기 N 레벨=0~5000
		AddonLev[13] = Mathf.Clamp (AddonLev[13], 0, 5000);

		PowerN = 1 + AddonLev[13] * 0.6f;
		// N's delay floors at 0.15, reached at level 70.
		CoolMaxN = Mathf.Clamp (0.5f - AddonLev[13] * 0.005f, 0.15f, 0.5f);
		
		Txt_LevelN.text = "- 레벨 : " + AddonLev[13];
		
		if (AddonLev[9] >= 60 && AddonLev[13] < 5000)
		{
			Txt_LevelCostN.text = "비용 : " + Math.Min (Math.Floor (300 * Math.Pow (1.35f, AddonLev[13])), 300000000).ToString ("#,##0")
			+ "원\n" + "파워스톤 1개";
		}
		else if (AddonLev[9] < 60 && AddonLev[13] < 5000)
		{
			Txt_LevelCostN.text = "미니 로봇 레벨 60 이상";
		}
		else
		{
			Txt_LevelCostN.text = "강화 완료";
		}
		
		Txt_AboutN.text = "- 공격력 " + (Power * PowerN).ToString ("0") + "\n- 연사력 " + (1f / CoolMaxN).ToString ("0.00");
		
		//추가무기 O 레벨=0~5000
		AddonLev[14] = Mathf.Clamp (AddonLev[14], 0, 5000);
		
		PowerO = 1 + AddonLev[14] * 4.5f;
		// O's cooldown falls 5.5 seconds per level from 300 to its 25-second floor at level 50.
		// AddonSet passes PowerO on as BigBang_Power.
		CoolMaxO = Mathf.Clamp (300 - AddonLev[14] * 5.5f, 25f, 300f);
		
		Txt_LevelO.text = "- 레벨 : " + AddonLev[14];
		
		if (AddonLev[10] >= 60 && AddonLev[14] < 5000)
		{
			Txt_LevelCostO.text = "비용 : " + Math.Min (Math.Floor (300 * Math.Pow (1.35f, AddonLev[14])), 300000000).ToString ("#,##0")
			+ "원\n" + "파워스톤 1개";
		}
		else if (AddonLev[10] < 60 && AddonLev[14] < 5000)
		{
			Txt_LevelCostO.text = "파워 샷건 레벨 60 이상";
		}
		else
		{
			Txt_LevelCostO.text = "강화 완료";
		}
		
		Txt_AboutO.text = "- 공격력 " + (Power * PowerO).ToString ("0") + "\n- 쿨타임 " + CoolMaxO.ToString ("0.0") + "초";

		//추가무기 P 레벨=0~50
		AddonLev[15] = Mathf.Clamp (AddonLev[15], 0, 50);

		// P caps at level 50. Its duration, clamped to 1 to 20 seconds, is 1 at levels 0 and 1 and
		// reaches 20 at level 39. CoolMaxP follows the same curve as CoolMaxO.
		PowerP = Mathf.Clamp (0.5f + AddonLev[15] * 0.5f, 1f, 20); 
		CoolMaxP = Mathf.Clamp (300 - AddonLev[15] * 5.5f, 25f, 300f);

		Txt_LevelP.text = "- 레벨 : " + AddonLev[15];

		if (AddonLev[11] >= 60 && AddonLev[15] < 50)
		{
			// P's price is linear, 10,000,000 plus 15,000,000 per level, capped at 500,000,000
			// from level 33. It also takes two PowerStones.
			Txt_LevelCostP.text = "비용 : " + Math.Min(10000000+15000000*AddonLev[15], 500000000).ToString("#,##0") + "원\n" + "파워스톤 2개";
		}
		else if (AddonLev[11] < 60 && AddonLev[15] < 50)
		{
			Txt_LevelCostP.text = "냉동탄 레벨 60 이상";
		}
		else
		{
			Txt_LevelCostP.text = "강화 완료";
		}

		Txt_AboutP.text = "- 지속력 " + PowerP.ToString ("0.0") + "초\n- 쿨타임 " + CoolMaxP.ToString ("0.0") + "초";
	}
	//추가무기 상점 텍스트 설정 끝
	
	public void SuperSet()
	{
		//초월 - 레이저
		SuperPowerA = Mathf.Clamp (0.005f * SuperLevels[0], 0, 99.999f);
		
		// The first four SuperLevels tiers each give 0.005 per level, capped just under 100 and
		// shown ×1000, so level 3 gives 0.015, shown as 15. The shown cost is 100,000,000 plus
		// 20,000,000 per level above 1, so level 0 shows 80,000,000. The stone cost is 1 plus one
		// more per 5 levels.
		Super_Levels[0].text = "- 레벨 : " + SuperLevels[0]; //레벨 표시

		Super_Moneys[0].text = "비용 : " + Math.Min(100000000 + 20000000d * (SuperLevels[0] - 1), 500000000000).ToString("#,##0") + "원" 
				+ "\n" + "파워스톤 " + Math.Min (1 + Mathf.Floor (SuperLevels[0] / 5f), 5000).ToString ("#,##0") + "개"; //비용 표시

		Super_Abouts [0].text = "- 관통력 " + (SuperPowerA * 1000).ToString ("#,##0"); //설명 표시
		
		//초월 - 에너지
		SuperPowerB = Mathf.Clamp (0.005f * SuperLevels[1], 0, 99.999f);
		
		Super_Levels[1].text = "- 레벨 : " + SuperLevels[1]; //레벨 표시
		
		Super_Moneys[1].text = "비용 : " + Math.Min(100000000 + 20000000d * (SuperLevels[1] - 1), 500000000000).ToString("#,##0") + "원"
				+ "\n" + "파워스톤 " + Math.Min(1 + Mathf.Floor(SuperLevels[1] / 5f), 5000).ToString ("#,##0") + "개"; //비용 표시

		Super_Abouts [1].text = "- 관통력 " + (SuperPowerB * 1000).ToString ("#,##0"); //설명 표시
		
		//초월 - IPS
		SuperPowerC = Mathf.Clamp (0.005f * SuperLevels[2], 0, 99.999f);
		
		Super_Levels[2].text = "- 레벨 : " + SuperLevels[2]; //레벨 표시
		
		Super_Moneys[2].text = "비용 : " + Math.Min(100000000 + 20000000d * (SuperLevels[2] - 1), 500000000000).ToString("#,##0") + "원"
				+ "\n" + "파워스톤 " + Math.Min(1 + Mathf.Floor(SuperLevels[2] / 5f), 5000).ToString ("#,##0") + "개"; //비용 표시

		Super_Abouts [2].text = "- 관통력 " + (SuperPowerC * 1000).ToString ("#,##0"); //설명 표시
		
		//초월 - 냉동포
		SuperPowerD = Mathf.Clamp (0.005f * SuperLevels[3], 0, 99.999f);
		
		Super_Levels[3].text = "- 레벨 : " + SuperLevels[3]; //레벨 표시
		
		Super_Moneys[3].text = "비용 : " + Math.Min(100000000 + 20000000d * (SuperLevels[3] - 1), 500000000000).ToString("#,##0") + "원"
				+ "\n" + "파워스톤 " + Math.Min (1 + Mathf.Floor (SuperLevels[3] / 5f), 5000).ToString ("#,##0") + "개"; //비용 표시

		Super_Abouts[3].text = "- 관통력 " + (SuperPowerD * 1000).ToString ("#,##0"); //설명 표시
		
		//초월 - 워프
		SuperPowerE = Mathf.Clamp (5f * SuperLevels[4], 0, 1920);
		
		// The warp tier gives 5 per level, capped at 1920 from level 384. That value bounds the
		// distance WarpAct accepts. Its money cost steps by 10,000,000, and its stone cost rises
		// one per 20 levels.
		Super_Levels[4].text = "- 레벨 : " + SuperLevels[4]; //레벨 표시

		Super_Moneys[4].text = "비용 : " + Math.Min(100000000 + 10000000d * (SuperLevels[4] - 1), 500000000000).ToString("#,##0") + "원"
				+ "\n" + "파워스톤 " + Math.Min (1 + Mathf.Floor (SuperLevels[4] / 20f), 5000).ToString ("#,##0") + "개"; //비용 표시

		Super_Abouts[4].text = "- 최대 " + SuperPowerE.ToString ("#,##0.00") + "광년"; //설명 표시

		// The warp skill button shows once the warp level is above zero, and is toggled only when
		// its current state differs.
		if (SuperLevels[4] > 0 && !Skill_Warp.activeSelf)
		{
			Skill_Warp.SetActive(true);
		}
		else if (SuperLevels[4] <= 0 && Skill_Warp.activeSelf)
		{
			Skill_Warp.SetActive(false);
		}
	}

	/// <summary>
	/// Pauses play by clearing GM.GameStart and shows the banner. The rebuild brings the labels up
	/// to date before the shop is seen.
	/// </summary>
	public void ShopOpen()
	{
		UI_Shop.SetActive(true);
		GM.GameStart = false;
		Ad.ShowBannerView();
		
		AddonShopSet();
		SuperSet();
	}

	/// <summary>
	/// Resumes play and rebuilds the stats, so shop purchases take effect before the next fixed
	/// step fires.
	/// </summary>
	public void ShopClose()
	{
		UI_Shop.SetActive(false);
		GM.GameStart = true;
		Ad.HideBannerView();
		
		AddonShopSet();
		SuperSet();
	}
	
	////////////////////////////////////////////////////////////////////////////////////////////////////////////
	//추가무기 강화버튼
	public void BasicUp()
	{
		// Uses the same price formula as the cost label. When Money falls short nothing changes,
		// but the labels are still rebuilt.
		double BasicPrice = Math.Min (Math.Floor (50 * Math.Pow (1.2f, BasicLevel)), 300000000);
		if (Money >= BasicPrice)
		{
			Money -= BasicPrice;
			BasicLevel += 1;
		}
		AddonShopSet();
	}
	
	public void BasicUp100()
	{
		// Tries up to 100 purchases, pricing each at the current level; once Money runs short, the
		// remaining tries do nothing. With 1,000 at level 0, it pays 50, 60, 72, 86, 103, 124, 149
		// and 179: 8 levels for 823, leaving 177 against the next price of 214.
		for (int i = 0; i < 100; i++)
		{
			double BasicPrice = Math.Min (Math.Floor (50 * Math.Pow (1.2f, BasicLevel)), 300000000);
			if (Money >= BasicPrice)
			{
				Money -= BasicPrice;
				BasicLevel += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddAUp()
	{
		// The gate and price here must match the A block in AddonShopSet, which shows the same
		// condition as text.
		if (BasicLevel >= 10 && AddonLev[0] < 5000)
		{
			double APrice = Math.Min(Math.Floor(70 * Math.Pow(1.25, AddonLev[0])), 300000000);
			if (Money >= APrice)
			{
				Money -= APrice;
				AddonLev[0] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddAUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			// Gate and cap are rechecked on every try, so bulk buying stops at level 5000.
			if (BasicLevel >= 10 && AddonLev[0] < 5000)
			{
				double APrice = Math.Min(Math.Floor(70 * Math.Pow(1.25, AddonLev[0])), 300000000);
				if (Money >= APrice)
				{
					Money -= APrice;
					AddonLev[0] += 1;
				}
			}
		}
		AddonShopSet();
	}

	public void AddBUp()
	{
		if (BasicLevel >= 30 && AddonLev[1] < 5000)
		{
			double BPrice = Math.Min (Math.Floor (90 * Math.Pow (1.25, AddonLev[1])), 300000000);
			if (Money >= BPrice)
			{
				Money -= BPrice;
				AddonLev[1] += 1;
			}
		}
		AddonShopSet();
	}

	public void AddBUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (BasicLevel >= 30 && AddonLev[1] < 5000)
			{
				double BPrice = Math.Min (Math.Floor (90 * Math.Pow (1.25, AddonLev[1])), 300000000);
				if (Money >= BPrice)
				{
					Money -= BPrice;
					AddonLev[1] += 1;
				}
			}
		}
		AddonShopSet();
	}

	public void AddCUp()
	{
		if (BasicLevel >= 40 && AddonLev[2] < 5000)
		{
			double CPrice = Math.Min(Math.Floor(110 * Math.Pow(1.25, AddonLev[2])), 300000000);
			if (Money >= CPrice)
			{
				Money -= CPrice;
				AddonLev[2] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddCUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (BasicLevel >= 40 && AddonLev[2] < 5000)
			{
				double CPrice = Math.Min (Math.Floor (110 * Math.Pow (1.25, AddonLev[2])), 300000000);
				if (Money >= CPrice)
				{
					Money -= CPrice;
					AddonLev[2] += 1;
				}
			}
		}
		AddonShopSet();
	}
	
	public void AddDUp()
	{
		if (BasicLevel >= 50 && AddonLev[3] < 5000)
		{
			double DPrice = Math.Min (Math.Floor (130 * Math.Pow (1.25f, AddonLev[3])), 300000000);
			if (Money >= DPrice)
			{
				Money -= DPrice;
				AddonLev[3] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddDUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (BasicLevel >= 50 && AddonLev[3] < 5000)
			{
				double DPrice = Math.Min (Math.Floor (130 * Math.Pow (1.25f, AddonLev[3])), 300000000);
				if (Money >= DPrice)
				{
					Money -= DPrice;
					AddonLev[3] += 1;
				}
			}
		}
		AddonShopSet();
	}
	
	public void AddEUp()
	{
		// Gated on A's level, not the main gun's.
		if (AddonLev[0] >= 35 && AddonLev[4] < 5000)
		{
			double EPrice = Math.Min (Math.Floor (150 * Math.Pow (1.3f, AddonLev[4])), 300000000);
			if (Money >= EPrice)
			{
				Money -= EPrice;
				AddonLev[4] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddEUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[0] >= 35 && AddonLev[4] < 5000)
			{
				double EPrice = Math.Min(Math.Floor(150 * Math.Pow(1.3f, AddonLev[4])), 300000000);
				if (Money >= EPrice)
				{
					Money -= EPrice;
					AddonLev[4] += 1;
				}
			}
		}
		AddonShopSet();
	}
	
	public void AddFUp()
	{
		if (AddonLev[1] >= 35 && AddonLev[5] < 5000)
		{
			double FPrice = Math.Min(Math.Floor(170 * Math.Pow(1.3f, AddonLev[5])), 300000000);
			if (Money >= FPrice)
			{
				Money -= FPrice;
				AddonLev[5] += 1;
			}
		}
		AddonShopSet();
	}

	public void AddFUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[1] >= 35 && AddonLev[5] < 5000)
			{
				double FPrice = Math.Min(Math.Floor(170 * Math.Pow(1.3f, AddonLev[5])), 300000000);
				if (Money >= FPrice)
				{
					Money -= FPrice;
					AddonLev[5] += 1;
				}
			}
		}
		AddonShopSet();
	}

	public void AddGUp()
	{
		if (AddonLev[2] >= 35 && AddonLev[6] < 5000)
		{
			double GPrice = Math.Min(Math.Floor(190 * Math.Pow(1.3f, AddonLev[6])), 300000000);
			if (Money >= GPrice)
			{
				Money -= GPrice;
				AddonLev[6] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddGUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[2] >= 35 && AddonLev[6] < 5000)
			{
				double GPrice = Math.Min(Math.Floor(190 * Math.Pow(1.3f, AddonLev[6])), 300000000);
				if (Money >= GPrice)
				{
					Money -= GPrice;
					AddonLev[6] += 1;
				}
			}
		}
		AddonShopSet();
	}

	public void AddHUp()
	{
		if (AddonLev[3] >= 35 && AddonLev[7] < 5000)
		{
			double HPrice = Math.Min (Math.Floor (210 * Math.Pow (1.3f, AddonLev[7])), 300000000);
			if (Money >= HPrice)
			{
				Money -= HPrice;
				AddonLev[7] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddHUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[3] >= 35 && AddonLev[7] < 5000)
			{
				double HPrice = Math.Min (Math.Floor (210 * Math.Pow (1.3f, AddonLev[7])), 300000000);
				if (Money >= HPrice)
				{
					Money -= HPrice;
					AddonLev[7] += 1;
				}
			}
		}
		AddonShopSet();
	}
	
	public void AddIUp()
	{
		if (AddonLev[4] >= 30 && AddonLev[8] < 5000)
		{
			double IPrice = Math.Min (Math.Floor (230 * Math.Pow (1.3f, AddonLev[8])), 300000000);
			if (Money >= IPrice)
			{
				Money -= IPrice;
				AddonLev[8] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddIUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[4] >= 30 && AddonLev[8] < 5000)
			{
				double IPrice = Math.Min (Math.Floor (230 * Math.Pow (1.3f, AddonLev[8])), 300000000);
				if (Money >= IPrice)
				{
					Money -= IPrice;
					AddonLev[8] += 1;
				}
			}
		}
		AddonShopSet();
	}
	
	public void AddJUp()
	{
		if (AddonLev[5] >= 30 && AddonLev[9] < 5000)
		{
			double JPrice = Math.Min(Math.Floor(250 * Math.Pow(1.3f, AddonLev[9])), 300000000);
			if (Money >= JPrice)
			{
				Money -= JPrice;
				AddonLev[9] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddJUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[5] >= 30 && AddonLev[9] < 5000)
			{
				double JPrice = Math.Min(Math.Floor(250 * Math.Pow(1.3f, AddonLev[9])), 300000000);
				if (Money >= JPrice)
				{
					Money -= JPrice;
					AddonLev[9] += 1;
				}
			}
		}
		AddonShopSet();
	}
	
	public void AddKUp()
	{
		if (AddonLev[6] >= 40 && AddonLev[10] < 5000)
		{
			double KPrice = Math.Min(Math.Floor(270 * Math.Pow(1.3f, AddonLev[10])), 300000000);
			if (Money >= KPrice)
			{
				Money -= KPrice;
				AddonLev[10] += 1;
			}
		}
		AddonShopSet();
	}
	
	public void AddKUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[6] >= 40 && AddonLev[10] < 5000)
			{
				double KPrice = Math.Min(Math.Floor(270 * Math.Pow(1.3f, AddonLev[10])), 300000000);
				if (Money >= KPrice)
				{
					Money -= KPrice;
					AddonLev[10] += 1;
				}
			}
		}
		AddonShopSet();
	}

	public void AddLUp()
	{
		if (AddonLev[7] >= 50 && AddonLev[11] < 5000)
		{
			double LPrice = Math.Min(Math.Floor(290 * Math.Pow(1.3f, AddonLev[11])), 300000000);
			if (Money >= LPrice)
			{
				Money -= LPrice;
				AddonLev[11]++;
			}
		}
		AddonShopSet();
	}

	public void AddLUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[7] >= 50 && AddonLev[11] < 5000)
			{
				double LPrice = Math.Min(Math.Floor(290 * Math.Pow(1.3f, AddonLev[11])), 300000000);
				if (Money >= LPrice)
				{
					Money -= LPrice;
					AddonLev[11]++;
				}
			}
		}
		AddonShopSet();
	}

	public void AddMUp()
	{
		if (AddonLev[8] >= 60 && AddonLev[12] < 500)
		{
			double MPrice = Math.Min(Math.Floor(300*Math.Pow(1.35f, AddonLev[12])), 600000000);
			// M, N and O each take one PowerStone per level besides Money, and both must be
			// enough.
			if (Money >= MPrice && PowerStone > 0)
			{
				Money -= MPrice;
				PowerStone--;
				AddonLev[12]++;
			}
		}
		AddonShopSet();
	}

	public void AddMUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[8] >= 60 && AddonLev[12] < 500)
			{
				double MPrice = Math.Min(Math.Floor(300*Math.Pow(1.35f, AddonLev[12])), 600000000);
				if (Money >= MPrice && PowerStone > 0)
				{
					Money -= MPrice;
					PowerStone--;
					AddonLev[12]++;
				}
			}
		}
		AddonShopSet();
	}

	public void AddNUp()
	{
		if (AddonLev[9] >= 60 && AddonLev[13] < 5000)
		{
			double NPrice = Math.Min(Math.Floor(300*Math.Pow(1.35f, AddonLev[13])), 300000000);
			if (Money >= NPrice && PowerStone > 0)
			{
				Money -= NPrice;
				PowerStone--;
				AddonLev[13]++;
			}
		}
		AddonShopSet();
	}

	public void AddNUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[9] >= 60 && AddonLev[13] < 5000)
			{
				double NPrice = Math.Min(Math.Floor(300*Math.Pow(1.35f, AddonLev[13])), 300000000);
				if (Money >= NPrice && PowerStone > 0)
				{
					Money -= NPrice;
					PowerStone--;
					AddonLev[13]++;
				}
			}
		}
		AddonShopSet();
	}

	public void AddOUp()
	{
		if (AddonLev[10] >= 60 && AddonLev[14] < 5000)
		{
			double OPrice = Math.Min(Math.Floor(300*Math.Pow(1.35f, AddonLev[14])), 300000000);
			if (Money >= OPrice && PowerStone > 0)
			{
				Money -= OPrice;
				PowerStone--;
				AddonLev[14]++;
			}
		}
		AddonShopSet();
	}

	public void AddOUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[10] >= 60 && AddonLev[14] < 5000)
			{
				double OPrice = Math.Min(Math.Floor(300*Math.Pow(1.35f, AddonLev[14])), 300000000);
				if (Money >= OPrice && PowerStone > 0)
				{
					Money -= OPrice;
					PowerStone--;
					AddonLev[14]++;
				}
			}
		}
		AddonShopSet();
	}

	public void AddPUp()
	{
		if (AddonLev[11] >= 60 && AddonLev[15] < 50)
		{
			double PPrice = Math.Min(10000000+15000000*AddonLev[15], 500000000);
			// PowerStone > 1 means at least two stones, matching the two that are taken.
			if (Money >= PPrice && PowerStone > 1)
			{
				Money -= PPrice;
				PowerStone-=2;
				AddonLev[15]++;
			}
		}
		AddonShopSet();
	}

	public void AddPUp100()
	{
		for (int i = 0; i < 100; i++)
		{
			if (AddonLev[11] >= 60 && AddonLev[15] < 50)
			{
				double PPrice = Math.Min(10000000+15000000*AddonLev[15], 500000000);
				if (Money >= PPrice && PowerStone > 1)
				{
					Money -= PPrice;
					PowerStone-=2;
					AddonLev[15]++;
				}
			}
		}
		AddonShopSet();
	}
	//추가무기 강화 버튼 끝
	////////////////////////////////////////////////////////////////////////////////////////////////////////////
	//초월 강화 버튼
	public void SupAUp()
	{
		// No gate beyond cost. Money and stone prices come from the current level before it rises:
		// at level 4 the next level costs 160,000,000 and 1 stone; at level 5 it costs 180,000,000
		// and 2 stones. The int cast is exact because the stone count is a whole number.
		double SupAPrice = Math.Min(100000000 + 20000000d * (SuperLevels[0] - 1), 100000000000);
		double SupAStone = Math.Min(1 + Mathf.Floor(SuperLevels[0] / 5f), 5000);

		if (Money >= SupAPrice && PowerStone >= SupAStone)
		{
			Money -= SupAPrice;
			PowerStone -= (int)SupAStone;
			SuperLevels[0]++;
		}
		SuperSet();
	}

	public void SupBUp()
	{
		double SupBPrice = Math.Min(100000000 + 20000000d * (SuperLevels[1] - 1), 100000000000);
		double SupBStone = Math.Min(1 + Mathf.Floor(SuperLevels[1] / 5f), 5000);

		if (Money >= SupBPrice && PowerStone >= SupBStone)
		{
			Money -= SupBPrice;
			PowerStone -= (int)SupBStone;
			SuperLevels[1]++;
		}
		SuperSet();
	}

	public void SupCUp()
	{
		double SupCPrice = Math.Min(100000000 + 20000000d * (SuperLevels[2] - 1), 100000000000);
		double SupCStone = Math.Min(1 + Mathf.Floor(SuperLevels[2] / 5f), 5000);

		if (Money >= SupCPrice && PowerStone >= SupCStone)
		{
			Money -= SupCPrice;
			PowerStone -= (int)SupCStone;
			SuperLevels[2]++;
		}
		SuperSet();
	}

	public void SupDUp()
	{
		double SupDPrice = Math.Min(100000000 + 20000000d * (SuperLevels[3] - 1), 100000000000);
		double SupDStone = Math.Min(1 + Mathf.Floor(SuperLevels[3] / 5f), 5000);

		if (Money >= SupDPrice && PowerStone >= SupDStone)
		{
			Money -= SupDPrice;
			PowerStone -= (int)SupDStone;
			SuperLevels[3]++;
		}
		SuperSet();
	}

	public void SupEUp()
	{
		// Warp steps by 10,000,000 and one extra stone per 20 levels, so level 20 costs
		// 290,000,000 and 2 stones.
		double SupEPrice = Math.Min(100000000 + 10000000d * (SuperLevels[4] - 1), 100000000000);
		double SupEStone = Math.Min(1 + Mathf.Floor(SuperLevels[4]/20f), 5000);

		if (Money >= SupEPrice && PowerStone >= SupEStone)
		{
			Money -= SupEPrice;
			PowerStone -= (int)SupEStone;
			SuperLevels[4]++;
		}
		SuperSet();
	}
	//초월 강화 버튼 끝
	////////////////////////////////////////////////////////////////////////////////////////////////////////////
	//빅뱅 관리
	public void BigBangSet()
	{
		// Counts down the zero-point cooldown and fills the button image from 0 to 1 as it
		// recovers; a max of 100 with 25 left shows 0.75. Clamping first trims a restored cooldown
		// that exceeds a lower current max.
		if (BigBang_CoolCur > 0)
		{
			BigBang_CoolCur = Mathf.Clamp(BigBang_CoolCur, 0, BigBang_CoolMax);
			BigBang_CoolCur -= Time.deltaTime;

			BigBang_Img.fillAmount = (BigBang_CoolMax - BigBang_CoolCur)/BigBang_CoolMax;
		}
	}

	public void BigBangAct()
	{
		// Fires only while play is running and the cooldown has recovered. It hits each live
		// object tagged Mob once for Power × BigBang_Power × clamp(Defense + SuperPowerC, 0, 1).
		// For example, 51 × 5.5 × 0.4 = 112.2 for Defense 0.3 and SuperPowerC 0.1.
		if (GM.GameStart && BigBang_CoolCur <= 0)
		{
			BigBang_CoolCur = BigBang_CoolMax;

			// Rebind resets the animator, so the act animation restarts even if it was mid-play.
			BigBang_Ani.Rebind();
			BigBang_Ani.Play("BigBang_Act");
			
			BigBang_Sound.Play();

			GameObject[] Mobs = GameObject.FindGameObjectsWithTag("Mob");

			for (int i = 0; i < Mobs.Length; i++)
			{
				if (Mobs[i] != null && Mobs[i].GetComponent<MobMove>().HPPoint > 0)
				{
					Mobs[i].GetComponent<MobMove>().HPPoint -= Power*BigBang_Power*Mathf.Clamp(Mobs[i].GetComponent<MobMove>().Defense+SuperPowerC, 0f, 1f);

					// Smoke scale is half the mob's Size but never below 1, because Mathf.Clamp
					// checks the minimum first. Size 1 gives 1 and Size 6 gives 3.
					GM.GetComponent<SmokePooling>().SmokeMob(1, 3, Mathf.Clamp(Mobs[i].GetComponent<MobMove>().Size / 2f, 1f, Mobs[i].GetComponent<MobMove>().Size / 2f), Mobs[i].transform.position);
				}
			}
		}
	}
	//빅뱅 관리 끝

	////////////////////////////////////////////////////////////////////////////////////////////////////////////
	//방벽 관리
	public void BarrierSet()
	{
		// Same cooldown fill as BigBangSet, but for the barrier button.
		if (Barrier_CoolCur > 0)
		{
			Barrier_CoolCur = Mathf.Clamp(Barrier_CoolCur, 0, Barrier_CoolMax);
			Barrier_CoolCur -= Time.deltaTime;
			
			Barrier_Img.fillAmount = (Barrier_CoolMax - Barrier_CoolCur)/Barrier_CoolMax;
		}

		// Barrier_Power counts down as the remaining shield time. The warning animation is started
		// on every step of the last 2 seconds, and the object is hidden once the time runs out.
		if (Barrier_Power > 0)
		{
			Barrier_Power -= Time.deltaTime;

			if (!Barrier_Obj.activeSelf)
			{
				Barrier_Obj.SetActive(true);
			}

			if (Barrier_Power <= 2)
			{
				Barrier_Ani.Play("Barrier_Warn");
			}
		}
		else
		{
			// Unity's overloaded bool test on the object skips the hide if the object has been
			// destroyed.
			if (Barrier_Obj)
			{
				Barrier_Obj.SetActive(false);
			}
		}
	}

	public void BarrierAct()
	{
		if (GM.GameStart && Barrier_CoolCur <= 0)
		{
			// The duration is read from PowerP at activation, so a P upgrade bought later does not
			// extend a barrier that is already up.
			Barrier_CoolCur = Barrier_CoolMax;

			Barrier_Power = PowerP;

			if (!Barrier_Obj.activeSelf)
			{
				Barrier_Obj.SetActive(true);
			}

			Barrier_Ani.Rebind();
			Barrier_Ani.Play("Barrier_Act");

			Barrier_Sound.Play();
		}
	}
	//방벽 관리 끝
	
	///////////////////////////////////////////////////////////////////////////////////
	//워프
	public void OpenWarp()
	{
		// Pauses play and turns off the GM buttons while the warp panel is open; CloseWarp undoes
		// both.
		UI_Warp.SetActive(true);
		GM.GameStart = false;

		GM.ButtonOff();
	}

	public void CloseWarp()
	{
		UI_Warp.SetActive(false);
		GM.GameStart = true;

		GM.ButtonOn();
	}

	public void WarpAct()
	{
		if (Txt_Warp.text.Length > 0 && Txt_Warp.text != "-" && Txt_Warp.text != "." && Txt_Warp.text != "-.")
		{
			float Value = (float)Convert.ToDouble (Txt_Warp.text);
			// Accepts distances from 0 up to SuperPowerE. At warp level 10 the limit is 50, so 30
			// sets GM.LightYear to 30 and resumes play, while 60 leaves the panel open.
			if (Value <= SuperPowerE && Value >= 0)
			{
				GetComponent<Animator>().Play("Warp");
				GM.LightYear = Value;
				GM.GameStart = true;
				UI_Warp.SetActive(false);

				GM.ButtonOn();
			}
		}
	}

	public void WarnWarp()
	{
		// Same parse as WarpAct with the result inverted: the warning shows for empty or partial
		// text and for values outside 0 to SuperPowerE.
		if (Txt_Warp.text.Length > 0 && Txt_Warp.text != "-" && Txt_Warp.text != "." && Txt_Warp.text != "-.")
		{
			float Value = (float)Convert.ToDouble (Txt_Warp.text);
			if (Value > SuperPowerE || Value < 0)
			{
				Txt_Warn.SetActive(true);
			}
			else
			{
				Txt_Warn.SetActive(false);
			}
		}
		else
		{
			Txt_Warn.SetActive(true);
		}
	}

	//워프 끝
	////////////////////////////////////////////////////////////////////////////////////////////////////////////
	//카페 링크
	public void GoCafe()
	{
		Application.OpenURL ("http://cafe.example/colony");
	}

	public void Save()
	{
		// Writes to PlayerPrefs only, and its keys must match those in Load. Barrier_Power is not
		// stored, so an active barrier ends on reload.
		PlayerPrefs.SetFloat ("BurnTime", BurnTime); //부스터
		PlayerPrefs.SetFloat ("BigBang_CoolCur", BigBang_CoolCur); //영점에너지
		PlayerPrefs.SetFloat ("Barrier_CoolCur", Barrier_CoolCur); //방벽
		// Stored as a string because PlayerPrefs has no double setter, and a float would lose
		// precision on large totals.
		PlayerPrefs.SetString ("SMoney", Money.ToString()); //자금
		PlayerPrefs.SetInt ("PowerStone", PowerStone); //파워스톤
		PlayerPrefs.SetInt ("Stone", Stone); //스팟젬

		PlayerPrefs.SetInt ("BasicLevel", BasicLevel); //주무기 레벨
		
		PlayerPrefs.SetInt ("KillStones", KillStones); //파괴한 운석 개수
		
		// Keys are the prefix plus the index, starting at AddonLev0, so resizing the array changes
		// which keys are written.
		for (int i = 0; i < AddonLev.Length; i++)
		{
			PlayerPrefs.SetInt ("AddonLev" + i, AddonLev [i]); //추가무기 레벨
		}
		
		for (int i = 0; i < SuperLevels.Length; i++)
		 {
		 	PlayerPrefs.SetInt ("SuperLevels" + i, SuperLevels [i]); //초월 레벨
		 }
	}

	public void Load()
	{
		// Missing keys fall back to zero, so a fresh install starts at level 0 with no money.
		BurnTime = PlayerPrefs.GetFloat ("BurnTime", 0); //부스터
		BigBang_CoolCur = PlayerPrefs.GetFloat ("BigBang_CoolCur", 0); //영점에너지
		Barrier_CoolCur = PlayerPrefs.GetFloat ("Barrier_CoolCur", 0); //방벽
		Money = Convert.ToDouble (PlayerPrefs.GetString ("SMoney", "0")); //자금
		
		// A legacy int balance under "Money" is added once and then zeroed, so it is not counted
		// again on the next load; the next Save stores the combined total under SMoney.
		Money += PlayerPrefs.GetInt ("Money", 0);
		PlayerPrefs.SetInt ("Money", 0);
		
		PowerStone = PlayerPrefs.GetInt ("PowerStone", 0); //파워스톤
		Stone = PlayerPrefs.GetInt ("Stone", 0); //스팟젬

		BasicLevel = PlayerPrefs.GetInt ("BasicLevel", 0); //주무기 레벨
		
		KillStones = PlayerPrefs.GetInt ("KillStones", 0); //파괴한 운석 개수
		
		for (int i = 0; i < AddonLev.Length; i++)
		{
			AddonLev[i] = PlayerPrefs.GetInt ("AddonLev" + i, 0); //추가무기 레벨
		}
		
		for (int i = 0; i < SuperLevels.Length; i++)
		 {
		 	SuperLevels[i] = PlayerPrefs.GetInt ("SuperLevels" + i, 0); //초월 레벨
		 }
	}
}
