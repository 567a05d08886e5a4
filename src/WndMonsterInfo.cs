/*
 * A popup listing each distinct monster type on a floor with its stats, rewards, fight value and
 * skill. ShowMonsterInfo collects the floor's monsters into a map keyed by id and grows a pool of
 * rows cloned from a hidden template. It fills one row per id and hides the unused rows, and rows
 * are reused across calls.
 */
using System.Collections.Generic;
using DataClass;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class WndMonsterInfo : ViewBase
{
    /// <summary>
    /// Cleared on each call. It keeps the first monster seen for each id, so duplicates on a floor
    /// share one row.
    /// </summary>
    private Dictionary<int, Monster> monstersById = new Dictionary<int, Monster>();
    private GameObject infoItemGo;
    private List<GameObject> infoItems;
    private RectTransform content;
    public override void Init()
    {
        base.Init();
        infoItems = new List<GameObject>();
        layer = GameLayer.Tips;
    }
    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        UIUtil.SetUIOnClick(childGoDic["closeBtn"].gameObject, CloseWnd);
        infoItemGo = childGoDic["infoItem"].gameObject;
        content = GetChild<RectTransform>("content");
        // The template stays hidden. Only its clones under content are shown.
        infoItemGo.SetActive(false);
    }

    public override void OnShow()
    {
        base.OnShow();
        rect.DOScale(Vector3.one, .5f);
    }

    public override void OnHide()
    {
        base.OnHide();
        // Shrinks to 5% scale over half a second. OnShow grows it back to full size.
        rect.DOScale(Vector3.one * 0.05f, .5f);
    }
    public void ShowMonsterInfo(int floor)
    {
        SetVisible(true);
        monstersById.Clear();

        var monsters = MapManager.Instance().GetMonsters(floor);
        int count = 0;
        if (monsters == null)
        {
            count = 0;
        }
        else
        {
            foreach (var item in monsters)
            {
                if (!monstersById.ContainsKey(item.id))
                {
                    monstersById.Add(item.id,item);
                }
            }

            count =monstersById.Count;
        }
        // The pool only grows. With 3 rows and 5 monster types, 2 more are cloned, and surplus
        // rows are kept and hidden below.
        if (count > infoItems.Count)
        {
            int number = count - infoItems.Count;
            for (int i = 0; i < number; i++)
            {
                infoItems.Add(GameObject.Instantiate(infoItemGo, content));
            }
        }
        int index = 0;
        foreach (var item in monstersById)
        {
            infoItems[index].SetActive(true);
            Monster monster = item.Value;
            int skillId = monster.data.skillId;
            // Relies on the Text children under infoBg being in this order: name, money1, money2,
            // hp, attack, defence, speed, fight value, skill.
            Text[] texts = infoItems[index].transform.Find("infoBg").GetComponentsInChildren<Text>();
            infoItems[index].transform.Find("icon").GetComponent<Image>().sprite =
                ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, "mapGrid" + monster.id);
            int fightValue = FightManager.GetFightValue(monster);
            texts[0].text = monster.data.name;
            texts[1].text = monster.money1.ToString();
            texts[2].text = monster.money2.ToString();
            texts[3].text = monster.data.hp.ToString();
            texts[4].text = monster.data.attack.ToString();
            texts[5].text = monster.data.defence.ToString();
            texts[6].text = monster.data.speed.ToString();
            texts[7].text = fightValue.ToString();

            // A skillId of 0 means no skill. Any other id is looked up in the skill config.
            if (skillId != 0)
            {
                var skillData = ConfigSkillManager.Instance().allDatas[skillId];
                var skillName = skillData.name;
                var skillDesc = skillData.desc;
                texts[8].text = skillName + ":" + skillDesc;
            }
            else
            {
                texts[8].text = "无";
            }

            index++;
        }

        for (int i = count; i < infoItems.Count; i++)
        {
            infoItems[i].SetActive(false);
        }
    }
    private void CloseWnd(GameObject go)
    {
        SetVisible(false);
    }
}
