using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game manager on the object tagged "GM": runs play while GameStart, counts the light-years,
/// spawns mobs, stars, bosses, UFOs and pirates on their cooldowns, and keeps the planet quests.
/// </summary>
public class GMMove : MonoBehaviour
{
    public bool GameStart;              // 게임 진행 중인가?
    public float LightYear;             // 이동한 광년
    public float LightSpeed;            // 초당 늘어나는 광년
    public int QuestArea;               // 진행 중인 퀘스트 행성 (0 없음, 1~5)

    public Button[] Buttons;            // 워프 중 잠그는 버튼들

    public GameObject Boss;             // 보스 프리팹
    public GameObject UFO;              // ufo 프리팹
    public GameObject Pirate;           // 해적 프리팹

    public float CoolMaxMob;            // 몬스터 생성 간격
    public float CoolCurMob;            // 몬스터 생성 타이머
    public float CoolMaxStar;           // 별 생성 간격
    public float CoolCurStar;           // 별 생성 타이머
    public float CoolMaxBoss;           // 보스 생성 간격
    public float CoolCurBoss;           // 보스 생성 타이머
    public float CoolMaxUFO;            // ufo 생성 간격
    public float CoolCurUFO;            // ufo 생성 타이머
    public float CoolMaxPirate;         // 해적 생성 간격
    public float CoolCurPirate;         // 해적 생성 타이머

    // Quest planets in QuestArea order, 1 to 5. The clear of each is kept in PlayerPrefs as
    // "Clear" + name.
    string[] Planets = { "Marse", "Moons", "Jupit", "Satur", "Uranu" };




    void FixedUpdate()
    {
        if (GameStart)
        {
            LightYear += LightSpeed * Time.deltaTime;

            // Lev is the whole light-years travelled, capped at the last mob colour.
            int Lev = Mathf.Clamp((int)LightYear, 0, GetComponent<MobPooling>().Mob_Clr.Length - 1);

            if (CoolCurMob <= 0)
            {
                CoolCurMob = CoolMaxMob;
                GetComponent<MobPooling>().MakeMob(Random.Range(0, GetComponent<MobPooling>().Mob_Img.Length), Lev);
            }
            else
                CoolCurMob -= Time.deltaTime;

            if (CoolCurStar <= 0)
            {
                CoolCurStar = CoolMaxStar;
                GetComponent<StarPooling>().MakeStar(Random.Range(0, GetComponent<StarPooling>().Star_Spa.Length), Lev);
            }
            else
                CoolCurStar -= Time.deltaTime;

            // Bosses, UFOs and pirates are not pooled. MobMove places and sizes them in Awake.
            if (CoolCurBoss <= 0)
            {
                CoolCurBoss = CoolMaxBoss;
                Instantiate(Boss, transform.position, Quaternion.identity);
            }
            else
                CoolCurBoss -= Time.deltaTime;

            if (CoolCurUFO <= 0)
            {
                CoolCurUFO = CoolMaxUFO;
                Instantiate(UFO, transform.position, Quaternion.identity);
            }
            else
                CoolCurUFO -= Time.deltaTime;

            if (CoolCurPirate <= 0)
            {
                CoolCurPirate = CoolMaxPirate;
                Instantiate(Pirate, transform.position, Quaternion.identity);
            }
            else
                CoolCurPirate -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Quest button, Area 1 to 5. A planet already cleared starts nothing; otherwise its king comes
    /// from KingPool, and MobMove clears or fails the quest when the king dies.
    /// </summary>
    public void StartQuest(int Area)
    {
        if (PlayerPrefs.GetInt("Clear" + Planets[Area - 1], 0) == 0)
        {
            QuestArea = Area;
            GetComponent<KingPool>().MakeMob(Area - 1, Area - 1);
        }
    }

    void ClearQuest(int Area)
    {
        PlayerPrefs.SetInt("Clear" + Planets[Area - 1], 1);
        QuestArea = 0;
    }

    public void ClearMarse() { ClearQuest(1); }
    public void ClearMoons() { ClearQuest(2); }
    public void ClearJupit() { ClearQuest(3); }
    public void ClearSatur() { ClearQuest(4); }
    public void ClearUranu() { ClearQuest(5); }

    public void FailMarse()
    {
        QuestArea = 0;
    }

    public void ButtonOff()
    {
        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].interactable = false;
        }
    }

    public void ButtonOn()
    {
        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].interactable = true;
        }
    }
}
