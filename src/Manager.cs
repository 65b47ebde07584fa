/*
 * Runs the hunting loop of one scene. A repeating coroutine spawns animals around a target point,
 * and each animal gets a minimap blip. InstanceDieAnim is called when an animal dies: it spawns a
 * death prefab, records which index died, advances a 20-step quest chain and adds points to a
 * level progress bar. Quest number, progress points and level are kept in PlayerPrefs under the
 * keys quest_number, progressreport and levelreport. Per-quest kill counts live only in the task
 * fields and restart at zero every time Start runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Manager : MonoBehaviour {

    /// <summary>
    /// Death prefabs indexed by the number passed to InstanceDieAnim; each one is spawned at the
    /// dying animal's position and rotation, so that number must be a valid index here.
    /// </summary>
    public GameObject[] dieAnim;
    /// <summary>
    /// Minimap marker prefabs, one per spawn index; each instance is placed under map and told
    /// which animal to follow.
    /// </summary>
    public GameObject[] minimapBlip;
    /// <summary>
    /// Animal prefabs indexed by Instanceobject's i; each one must carry the species component that
    /// Instanceobject looks up for that index.
    /// </summary>
    public GameObject[] animalPrefab;
    /// <summary>
    /// Quest icons; a quest slot showing animTexture[k] counts kills where diedAnimNo equals k.
    /// </summary>
    public Texture[] animTexture;
    /// <summary>
    /// Reference point for spawning: animals appear on one of four sides of it, offset 80 to 100
    /// units along one axis.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Minimap parent; every spawned blip is placed under its transform.
    /// </summary>
    public GameObject map;
    /// <summary>
    /// Three quest slots, each an icon plus a counter text; slots 2 and 3 are hidden by quests 1 to
    /// 8 and shown from quest 9 or 13 on.
    /// </summary>
    public RawImage questImg1;
    public RawImage questImg2;
    public RawImage questImg3;
    /// <summary>
    /// Shows the current quest number out of 20, for example 7 / 20.
    /// </summary>
    public Text questTxt0;
    /// <summary>
    /// Slot counters written as kills / required, for example 1 / 2.
    /// </summary>
    public Text questTxt1;
    public Text questTxt2;
    public Text questTxt3;
    /// <summary>
    /// Object that holds the Scrollbar used as the level progress bar; Start fetches the Scrollbar
    /// from it once.
    /// </summary>
    public GameObject scroll;
    /// <summary>
    /// Its size is progress divided by 50, so 0 points is an empty bar and 50 a full one.
    /// </summary>
    Scrollbar progressbar;
    /// <summary>
    /// Percentage label derived from the bar size and truncated to an integer.
    /// </summary>
    public Text progreeText;
    /// <summary>
    /// Points toward the next level, kept at 50 or below by doProgress and mirrored in the
    /// progressreport key.
    /// </summary>
    int progress;
    /// <summary>
    /// Current quest, 1 to 20; 0 only appears on a fresh save or after quest 20 completes, and
    /// QuestManage turns it into 1.
    /// </summary>
    int questNo;
    /// <summary>
    /// Index of the most recent death; 500 matches no quest target, so quest methods run with it
    /// count nothing.
    /// </summary>
    int diedAnimNo;
    /// <summary>
    /// Level count, raised each time progress passes 50 and stored under levelreport.
    /// </summary>
    int level;
    /// <summary>
    /// Kill counts for slots 1 to 3 of the current quest from 9 on; they are not saved, so
    /// restarting loses progress inside a quest but keeps the quest number.
    /// </summary>
    int task1, task2, task3, taskCounter;
    /// <summary>
    /// Total deaths reported through InstanceDieAnim since Start.
    /// </summary>
    int dieAnimalcount;
    int instancedAnimalcount;

    /// <summary>
    /// Awake runs before Start, and the first spawn waits 3 seconds, so Start has already set up
    /// the progress bar and quest slots by then.
    /// </summary>
    private void Awake()
    {
        // The string form finds the coroutine by name, so renaming startingInstantiation means
        // changing this string as well.
        StartCoroutine("startingInstantiation");
        
    }

    // Use this for initialization
    void Start () {
        // Every counter restarts at zero on each Start; only quest number, progress and level come
        // back from PlayerPrefs.
        instancedAnimalcount = 0;
        dieAnimalcount = 0;
        taskCounter = 0;
        task1 = 0;
        task2 = 0;
        task3 = 0;
        // GetInt returns 0 when the key is missing, and writing the value straight back makes the
        // key exist from then on.
        progress = PlayerPrefs.GetInt("progressreport");
        PlayerPrefs.SetInt("progressreport", progress);
        level = PlayerPrefs.GetInt("levelreport");
        PlayerPrefs.SetInt("levelreport", level);
        // scroll must carry a Scrollbar; doProgress writes through this reference, so it has to be
        // set before any death is reported.
        progressbar = scroll.GetComponent<Scrollbar>();
        // Example: 25 saved points give size 0.5 and the label 50%.
        progressbar.size = progress / 50f;
        progreeText.text = ((int)(progressbar.size * 100)).ToString() + "%";
        // Sentinel that matches no animal index, so the QuestManage call below only draws the
        // current quest and counts no kill.
        diedAnimNo = 500;
        questNo = PlayerPrefs.GetInt("quest_number");
        QuestManage();
    }
	
    
	/// <summary>
	/// Spawns in a fixed order, one call every 3 seconds: indices 0, 1 and 3, then 4 to 8 twice,
	/// which makes thirteen calls per round. Indices 0 to 3 place four animals each and 4 to 8 one
	/// each, so a round spawns 22 animals. Index 2 is not in this sequence.
	/// </summary>
	IEnumerator startingInstantiation()
    {
        yield return new WaitForSeconds(3);
        Instanceobject(0);
        yield return new WaitForSeconds(3);
        Instanceobject(1);
        yield return new WaitForSeconds(3);
        Instanceobject(3);
        yield return new WaitForSeconds(3);
        Instanceobject(4);
        yield return new WaitForSeconds(3);
        Instanceobject(5);
        yield return new WaitForSeconds(3);
        Instanceobject(6);
        yield return new WaitForSeconds(3);
        Instanceobject(7);
        yield return new WaitForSeconds(3);
        Instanceobject(8);
        yield return new WaitForSeconds(3);
        Instanceobject(4);
        yield return new WaitForSeconds(3);
        Instanceobject(5);
        yield return new WaitForSeconds(3);
        Instanceobject(6);
        yield return new WaitForSeconds(3);
        Instanceobject(7);
        yield return new WaitForSeconds(3);
        Instanceobject(8);
        // After a 200 second pause a fresh coroutine starts and this one ends, so rounds keep
        // repeating while the object stays active.
        yield return new WaitForSeconds(200);
        StartCoroutine("startingInstantiation");

    }

     
    void Update() {
    
    }

    /// <summary>
    /// Picks a random spot on one of four sides of target and spawns animals of index i there. Each
    /// animal gets a minimap blip that follows it, and the blip is also handed to the animal's
    /// species component as minimapImage3. Indices 0 to 3 spawn a group of four and 4 to 8 a single
    /// animal. Any other value rolls a position but spawns nothing.
    /// </summary>
    public void Instanceobject(int i)
    {
        // Working copy of the target position; every branch overwrites y with 10.
        Vector3 position = target.transform.position;
        // The integer overload excludes its maximum, so val is 0, 1, 2 or 3.
        int val = Random.Range(0,4);
        // Side 0: x comes from the integer range 50 to 449, and z lies 80 to 100 units past target
        // on the positive z side.
        if (val == 0)
        {
            position.x = Random.Range(50, 450);
            position.y = 10;
            position.z = Random.Range(position.z + 80,position.z + 100);
        }
        else if (val == 1)
        {
            position.x = Random.Range(50, 450);
            position.y = 10;
            // Side 1 mirrors side 0 onto the negative z side; the bounds are passed as z minus 80
            // and then z minus 100.
            position.z = Random.Range(position.z - 80, position.z - 100);
        }
        else if (val == 2)
        {
            // Sides 2 and 3 swap the axes: x is offset from target by 80 to 100 units and z is
            // drawn from 50 to 449.
            position.x = Random.Range(position.x + 80, position.x + 100);
            position.y = 10;
            position.z = Random.Range(50, 450);
        }
        else
        {
            position.x = Random.Range(position.x - 80, position.x - 100);
            position.y = 10;
            position.z = Random.Range(50, 450);
        }

        if (i == 0)
        {
            // Each pass adds a further random 1 to 20 units to x before placing the animal, so the
            // four animals line up along x. Example: a rolled x of 200 might become 212, 215, 231
            // and 240.
            for(int j =0;j<4;j++)
            {
                GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
                GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
                blip.transform.parent = map.transform;
                Blip blip1 = blip.GetComponent<Blip>();
                blip1.target = animal.transform;
                // The shift happens before the first placement too, so even the first animal sits
                // 1 to 20 units past the rolled x.
                position.x = Random.Range(position.x + 1, position.x + 20);
                animal.transform.position = position;
                // If the prefab lacks Deerrun, GetComponent gives null and the minimapImage3
                // assignment below throws, so animalPrefab[0] must carry that component.
                Deerrun deer = animal.GetComponent<Deerrun>();
                RawImage raw = blip.GetComponent<RawImage>();
                // The Vector2 converts to a Vector3 with z 0, so the blip gets scale 6 in x and y;
                // every index uses this same scale.
                raw.rectTransform.localScale = new Vector2(6f, 6f);
                deer.minimapImage3 = blip;
            }            
        }
        else if (i == 1)
        {
            for (int j = 0; j < 4; j++)
            {
                GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
                GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
                blip.transform.parent = map.transform;
                Blip blip1 = blip.GetComponent<Blip>();
                blip1.target = animal.transform;
                position.x = Random.Range(position.x + 1, position.x + 20);
                animal.transform.position = position;
                Zebrarun zebra = animal.GetComponent<Zebrarun>();
                RawImage raw = blip.GetComponent<RawImage>();
                raw.rectTransform.localScale = new Vector2(6f, 6f);
                zebra.minimapImage3 = blip;
            }
        }
        else if (i == 2)
        {
            // Index 2 repeats the group spawn with Rabitrun.
            for (int j = 0; j < 4; j++)
            {
                GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
                GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
                blip.transform.parent = map.transform;
                Blip blip1 = blip.GetComponent<Blip>();
                blip1.target = animal.transform;
                position.x = Random.Range(position.x + 1, position.x + 20);
                animal.transform.position = position;
                Rabitrun rabit = animal.GetComponent<Rabitrun>();
                RawImage raw = blip.GetComponent<RawImage>();
                raw.rectTransform.localScale = new Vector2(6f, 6f);
                rabit.minimapImage3 = blip;
            }
        }
        else if (i == 3)
        {
            for (int j = 0; j < 4; j++)
            {
                GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
                GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
                blip.transform.parent = map.transform;
                Blip blip1 = blip.GetComponent<Blip>();
                blip1.target = animal.transform;
                position.x = Random.Range(position.x + 1, position.x + 20);
                animal.transform.position = position;
                Foxrun fox = animal.GetComponent<Foxrun>();
                RawImage raw = blip.GetComponent<RawImage>();
                raw.rectTransform.localScale = new Vector2(6f, 6f);
                fox.minimapImage3 = blip;
            }
        }
        else if (i == 4)
        {
            // Indices 4 to 8 use the same blip wiring without the loop, so each call spawns
            // exactly one animal.
            GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
            GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
            blip.transform.parent = map.transform;
            Blip blip1 = blip.GetComponent<Blip>();
            blip1.target = animal.transform;
            position.x = Random.Range(position.x + 1, position.x + 20);
            animal.transform.position = position;
            Bearrun bear = animal.GetComponent<Bearrun>();
            RawImage raw = blip.GetComponent<RawImage>();
            raw.rectTransform.localScale = new Vector2(6f, 6f);
            bear.minimapImage3 = blip;
        
        }
        else if (i == 5)
        {
            GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
            GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
            blip.transform.parent = map.transform;
            Blip blip1 = blip.GetComponent<Blip>();
            blip1.target = animal.transform;
            position.x = Random.Range(position.x + 1, position.x + 20);
            animal.transform.position = position;
            Rhinorun rhino = animal.GetComponent<Rhinorun>();
            RawImage raw = blip.GetComponent<RawImage>();
            raw.rectTransform.localScale = new Vector2(6f, 6f);
            rhino.minimapImage3 = blip;
        }
        else if (i == 6)
        {
            GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
            GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
            blip.transform.parent = map.transform;
            Blip blip1 = blip.GetComponent<Blip>();
            blip1.target = animal.transform;
            position.x = Random.Range(position.x + 1, position.x + 20);
            animal.transform.position = position;
            Lionrun lion = animal.GetComponent<Lionrun>();
            RawImage raw = blip.GetComponent<RawImage>();
            raw.rectTransform.localScale = new Vector2(6f, 6f);
            lion.minimapImage3 = blip;
        }
        else if (i == 7)
        {
            GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
            GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
            blip.transform.parent = map.transform;
            Blip blip1 = blip.GetComponent<Blip>();
            blip1.target = animal.transform;
            position.x = Random.Range(position.x + 1, position.x + 20);
            animal.transform.position = position;
            Werewolfrun werewolf = animal.GetComponent<Werewolfrun>();
            RawImage raw = blip.GetComponent<RawImage>();
            raw.rectTransform.localScale = new Vector2(6f, 6f);
            werewolf.minimapImage3 = blip;
        }
        else if (i == 8)
        {
            GameObject animal = Instantiate(animalPrefab[i]) as GameObject;
            GameObject blip = Instantiate(minimapBlip[i]) as GameObject;
            blip.transform.parent = map.transform;
            Blip blip1 = blip.GetComponent<Blip>();
            blip1.target = animal.transform;
            position.x = Random.Range(position.x + 1, position.x + 20);
            animal.transform.position = position;
            Dinorun dino = animal.GetComponent<Dinorun>();
            RawImage raw = blip.GetComponent<RawImage>();
            raw.rectTransform.localScale = new Vector2(6f, 6f);
            dino.minimapImage3 = blip;
        }
        else { }
        
    }
    /// <summary>
    /// Adds points and rolls over into a new level once the total passes 50, keeping the remainder.
    /// Example: 48 plus 5 is 53, so progress becomes 3 and level rises by one; exactly 50 does not
    /// roll over and shows 100%. A single subtraction is enough because InstanceDieAnim adds at
    /// most 20 at a time, so the total never goes past 70.
    /// </summary>
    public void doProgress(int add)
    {
        progress = progress + add;
        if(progress >50)
        {
            progress = progress - 50;
            level++;
            // Level is saved only on rollover; progress is saved on every call.
            PlayerPrefs.SetInt("levelreport", level);
        }
        PlayerPrefs.SetInt("progressreport",progress);
        Debug.Log(progress);
        progressbar.size = progress / 50f;
        Debug.Log(progressbar.size+ " oooo");
        // Example: 20 points give size 0.4 and the label 40%.
        progreeText.text = ((int)(progressbar.size * 100)).ToString() + "%";
        Debug.Log((int)(progressbar.size));
    }
    
    /// <summary>
    /// Handles the death of an animal of index no: it spawns that index's death prefab, passes the
    /// index to the quest chain, counts the death and then awards points. Points per index are 5,
    /// 8, 3, 6, 10, 12, 15, 15 and 20 for indices 0 to 8. Any other no awards nothing, but
    /// dieAnim[no] is read first, so it must still exist.
    /// </summary>
    public void InstanceDieAnim(int no ,Vector3 pos,Quaternion rotation)
    {
        Instantiate(dieAnim[no], pos, rotation);
        // diedAnimNo stays set after this call and is what every quest method reached from
        // QuestManage compares against.
        diedAnimNo = no;
        QuestManage();
        dieAnimalcount++;
        if (no == 0)
        {
            doProgress(5);
        }
        else if (no == 1)
        {
            doProgress(8);
        }
        else if (no == 2)
        {
            doProgress(3);
        }
        else if (no == 3)
        {
            doProgress(6);
        }
        else if (no == 4)
        {
            doProgress(10);
        }
        else if (no == 5)
        {
            doProgress(12);
        }
        else if (no == 6)
        {
            doProgress(15);
        }
        else if (no == 7)
        {
            doProgress(15);
        }
        else if (no == 8)
        {
            doProgress(20);
        }


    }

    /// <summary>
    /// Draws the current quest and counts the latest death toward it by dispatching on questNo. A
    /// value of 0 from a fresh save or a finished quest 20 is turned into 1 first. Any value
    /// outside 1 to 20 after that matches no branch, and the quest slots stay as they were.
    /// </summary>
    public void QuestManage()
    {
        if (questNo == 0)
        {
            PlayerPrefs.SetInt("quest_number", 1);
        }
        // Re-reading the key keeps the field in step with the value just written.
        questNo = PlayerPrefs.GetInt("quest_number");
        questTxt0.text = questNo.ToString() +" / 20";

      if(questNo ==1)
        {
            quest1();
        }
      else if(questNo ==2)
        {
            quest2();
        }
      else if (questNo == 3)
        {
            quest3();
        }
      else if (questNo == 4)
        {
            quest4();
        }
      else if (questNo == 5)
        {
            quest5();
        }
      else if (questNo == 6)
        {
            quest6();
        }
      else if (questNo == 7)
        {
            quest7();
        }
      else if (questNo == 8)
        {
            quest8();
        }
       else if(questNo==9)
        {
            quest9();
        }
       else if(questNo==10)
        {
            quest10();
        }
       else if(questNo==11)
        {
            quest11();
        }
       else if(questNo==12)
        {
            quest12();
        }
       else if(questNo==13)
        {
            quest13();
        }
       else if(questNo==14)
        {
            quest14();
        }
       else if(questNo==15)
        {
            quest15();
        }
       else if(questNo==16)
        {
            quest16();
        }
       else if(questNo==17)
        {
            quest17();
        }
       else if(questNo==18)
        {
            quest18();
        }
       else if(questNo==19)
        {
            quest19();
        }
       else if(questNo==20)
        {
            quest20();
        }
    }

    /// <summary>
    /// Quests 1 to 8 each ask for one kill of a single index, in the order 0, 1, 3, 4, 5, 6, 7, 8.
    /// Each call redraws the slot as 0 / 1 and then checks the latest death. When the death
    /// matches, the quest saves the next quest number and calls the next quest straight away, so
    /// the new target is drawn in the same call.
    /// </summary>
    void quest1()
    {
        questImg1.texture = animTexture[0];
        questTxt1.text = "0 / 1";
        questImg2.enabled = false;
        questImg3.enabled = false;
        questTxt2.enabled = false;
        questTxt3.enabled = false;

        // The next quest's target is a different index, so the same diedAnimNo passed on does not
        // complete it too.
        if (diedAnimNo == 0)
        {
            questTxt1.text = "1 / 1";
            PlayerPrefs.SetInt("quest_number", 2);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            quest2();
        }
    }

    void quest2()
    {
        questImg1.texture = animTexture[1];
        questTxt1.text = "0 / 1";
        questImg2.enabled = false;
        questImg3.enabled = false;
        questTxt2.enabled = false;
        questTxt3.enabled = false;
        if (diedAnimNo == 1)
        {
            questTxt1.text = "1 / 1";
            PlayerPrefs.SetInt("quest_number", 3);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            quest3();
        }
    }

    void quest3()
    {
        questImg1.texture = animTexture[3];
        questTxt1.text = "0 / 1";

        questImg2.enabled = false;
        questImg3.enabled = false;
        questTxt2.enabled = false;
        questTxt3.enabled = false;
        if (diedAnimNo == 3)
        {
            questTxt1.text = "1 / 1";
            PlayerPrefs.SetInt("quest_number", 4);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            quest4();
        }
    }

    void quest4()
    {
        questImg1.texture = animTexture[4];
        questTxt1.text = "0 / 1";
        questImg2.enabled = false;
        questImg3.enabled = false;
        questTxt2.enabled = false;
        questTxt3.enabled = false;
        if (diedAnimNo == 4)
        {
            questTxt1.text = "1 / 1";
            PlayerPrefs.SetInt("quest_number", 5);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            quest5();
        }
    }

    void quest5()
    {
        questImg1.texture = animTexture[5];
        questTxt1.text = "0 / 1";
        questImg2.enabled = false;
        questImg3.enabled = false;
        questTxt2.enabled = false;
        questTxt3.enabled = false;
        if (diedAnimNo == 5)
        {
            questTxt1.text = "1 / 1";
            PlayerPrefs.SetInt("quest_number", 6);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            quest6();
        }
    }

    void quest6()
    {
        questImg1.texture = animTexture[6];
        questTxt1.text = "0 / 1";
        questImg2.enabled = false;
        questImg3.enabled = false;
        questTxt2.enabled = false;
        questTxt3.enabled = false;
        if (diedAnimNo == 6)
        {
            questTxt1.text = "1 / 1";
            PlayerPrefs.SetInt("quest_number", 7);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            quest7();
        }
    }

    void quest7()
    {
        questImg1.texture = animTexture[7];
        questTxt1.text = "0 / 1";
        questImg2.enabled = false;
        questImg3.enabled = false;
        questTxt2.enabled = false;
        questTxt3.enabled = false;
        if (diedAnimNo == 7)
        {
            questTxt1.text = "1 / 1";
            PlayerPrefs.SetInt("quest_number", 8);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            quest8();
        }
    }

    void quest8()
    {
        questImg1.texture = animTexture[8];
        questTxt1.text = "0 / 1";
        questImg2.enabled = false;
        questImg3.enabled = false;
        questTxt2.enabled = false;
        questTxt3.enabled = false;
        if (diedAnimNo == 8)
        {
            questTxt1.text = "1 / 1";
            PlayerPrefs.SetInt("quest_number", 9);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            quest9();
        }
     }

       /// <summary>
       /// From quest 9 on, each slot counts kills of its own index in task1 to task3. The slots are
       /// reset to 0 only while every count is zero, so partial progress stays on screen between
       /// kills. A further kill of an index already counted raises its count again, but the text
       /// stays 1 / 1.
       /// </summary>
       void quest9()
    {
        if(task1==0 && task2 == 0)
        {
            questImg1.texture = animTexture[0];
            questTxt1.text = "0 / 1";
            questImg2.enabled = true;
            questImg2.texture = animTexture[1];
            questImg3.enabled = false;
            questTxt2.enabled = true;
            questTxt2.text = "0 / 1";
            questTxt3.enabled = false;
        }

        

        if(diedAnimNo ==0)
        {
            questTxt1.text = "1 / 1";
            task1++;
        }
        if(diedAnimNo == 1)
        {
            questTxt2.text = "1 / 1";
            task2++;
        }
        // Counts are cleared before moving on, so the next quest draws its slots from zero.
        if(task1>=1 && task2>=1)
        {
            PlayerPrefs.SetInt("quest_number", 10);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            quest10();
        }
        
    }


    /// <summary>
    /// Quest 10 asks for indices 3 and 4; neither is a quest 9 target, so the finishing kill
    /// carries nothing over.
    /// </summary>
    void quest10()
    {
        if(task1==0 && task2 ==0)
        {
            questImg1.texture = animTexture[3];
            questTxt1.text = "0 / 1";
            questImg2.enabled = true;
            questImg2.texture = animTexture[4];
            questImg3.enabled = false;
            questTxt2.enabled = true;
            questTxt2.text = "0 / 1";
            questTxt3.enabled = false;
        }

        if(diedAnimNo == 3)
        {
            questTxt1.text = "1 / 1";
            task1++;
        }
        if (diedAnimNo == 4)
        {
            questTxt2.text = "1 / 1";
            task2++;
        }
        if(task1>=1 && task2>=1)
        {
            PlayerPrefs.SetInt("quest_number", 11);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            quest11();
        }

    }

    /// <summary>
    /// Quest 11 asks for indices 5 and 6.
    /// </summary>
    void quest11()
    {
        if (task1 == 0 && task2 == 0)
        {
            questImg1.texture = animTexture[5];
            questTxt1.text = "0 / 1";
            questImg2.enabled = true;

            questImg2.texture = animTexture[6];
            questImg3.enabled = false;
            questTxt2.enabled = true;
            questTxt2.text = "0 / 1";
            questTxt3.enabled = false;
        }

        if (diedAnimNo == 5)
        {
            questTxt1.text = "1 / 1";
            task1++;
        }
        if (diedAnimNo == 6)
        {
            questTxt2.text = "1 / 1";
            task2++;
        }
        if(task1>=1 && task2>=1)
        {
            PlayerPrefs.SetInt("quest_number", 12);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            quest12();
        }
    }

    /// <summary>
    /// Quest 12 asks for indices 7 and 8; task3 is still zero here because quests 9 to 12 never
    /// touch it.
    /// </summary>
    void quest12()
    {
        if (task1 == 0 && task2 == 0)
        {
            questImg1.texture = animTexture[7];
            questTxt1.text = "0 / 1";
            questImg2.enabled = true;

            questImg2.texture = animTexture[8];
            questImg3.enabled = false;
            questTxt2.enabled = true;
            questTxt2.text = "0 / 1";
            questTxt3.enabled = false;
        }
        if (diedAnimNo == 7)
        {
            questTxt1.text = "1 / 1";
            task1++;
        }
        if (diedAnimNo == 8)
        {
            questTxt2.text = "1 / 1";
            task2++;
        }
        if(task1>=1 && task2>=1)
        {
            PlayerPrefs.SetInt("quest_number", 13);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            quest13();
        }
        
    }

    /// <summary>
    /// Quests 13 to 15 add a third slot backed by task3; quest 13 asks for indices 0, 1 and 5.
    /// </summary>
    void quest13()
    {
        if (task1 == 0 && task2 == 0 && task3 == 0)
        {
            questImg1.texture = animTexture[0];
            questTxt1.text = "0 / 1";
            questImg2.enabled = true;

            questImg2.texture = animTexture[1];
            questTxt2.enabled = true;
            questTxt2.text = "0 / 1";
            questImg3.enabled = true;
            questImg3.texture = animTexture[5];
            questTxt3.enabled = true;
            questTxt3.text = "0 / 1";
        }
        if (diedAnimNo == 0)
        {
            questTxt1.text = "1 / 1";
            task1++;
        }
        if (diedAnimNo == 1)
        {
            questTxt2.text = "1 / 1";
            task2++;
        }
        if (diedAnimNo == 5)
        {
            questTxt3.text = "1 / 1";
            task3++;
        }
        if(task1>=1 && task2>=1 && task3>=1)
        {
            PlayerPrefs.SetInt("quest_number", 14);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            task3 = 0;
            quest14();
        }
    }

    /// <summary>
    /// Quest 14 asks for indices 3, 4 and 6, none of which quest 13 counts.
    /// </summary>
    void quest14()
    {
        if (task1 == 0 && task2 == 0 && task3 == 0)
        {
            questImg1.texture = animTexture[3];
            questTxt1.text = "0 / 1";
            questImg2.enabled = true;

            questImg2.texture = animTexture[4];
            questTxt2.enabled = true;
            questTxt2.text = "0 / 1";
            questImg3.enabled = true;
            questImg3.texture = animTexture[6];
            questTxt3.enabled = true;
            questTxt3.text = "0 / 1";
        }
        if (diedAnimNo == 3)
        {
            questTxt1.text = "1 / 1";
            task1++;
        }
        if (diedAnimNo == 4)
        {
            questTxt2.text = "1 / 1";
            task2++;
        }
        if (diedAnimNo == 6)
        {
            questTxt3.text = "1 / 1";
            task3++;
        }
        if (task1 >= 1 && task2 >= 1 && task3 >= 1)
        {
            PlayerPrefs.SetInt("quest_number", 15);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            task3 = 0;
            quest15();
        }
    }

    /// <summary>
    /// Quest 15 asks for indices 1, 7 and 8.
    /// </summary>
    void quest15()
    {
        if (task1 == 0 && task2 == 0 && task3 == 0)
        {
            questImg1.texture = animTexture[1];
            questTxt1.text = "0 / 1";
            questImg2.enabled = true;

            questImg2.texture = animTexture[7];
            questTxt2.enabled = true;
            questTxt2.text = "0 / 1";
            questImg3.enabled = true;
            questImg3.texture = animTexture[8];
            questTxt3.enabled = true;
            questTxt3.text = "0 / 1";
        }
        if (diedAnimNo == 1)
        {
            questTxt1.text = "1 / 1";
            task1++;
        }
        if (diedAnimNo == 7)
        {
            questTxt2.text = "1 / 1";
            task2++;
        }
        if (diedAnimNo == 8)
        {
            questTxt3.text = "1 / 1";
            task3++;
        }
        if (task1 >= 1 && task2 >= 1 && task3 >= 1)
        {
            PlayerPrefs.SetInt("quest_number", 16);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            task3 = 0;
            // Quest 16 also counts index 7, which is a target here; resetting to the sentinel
            // stops the kill that finished this quest from also counting there.
            diedAnimNo = 500;
            quest16();
        }
    }

    /// <summary>
    /// Quest 16 asks for one kill of index 0, two of index 4 and one of index 7.
    /// </summary>
    void quest16()
    {
        if (task1 == 0 && task2 == 0 && task3 == 0)
        {
            questImg1.texture = animTexture[0];
            questTxt1.text = "0 / 1";
            questImg2.enabled = true;

            questImg2.texture = animTexture[4];
            questTxt2.enabled = true;
            questTxt2.text = "0 / 2";
            questImg3.enabled = true;
            questImg3.texture = animTexture[7];
            questTxt3.enabled = true;
            questTxt3.text = "0 / 1";
        }
        if (diedAnimNo == 0)
        {
            questTxt1.text = "1 / 1";
            task1++;
        }
        // The first kill of index 4 shows 1 / 2 and any later one shows 2 / 2; completion checks
        // task2 against 2, not the text.
        if (diedAnimNo == 4)
        {
            if(task2==0)
            {
                questTxt2.text = "1 / 2";
                task2++;
            }
            else
            {
                questTxt2.text = "2 / 2";
                taskCounter++;
                task2++;
            }
        }
        if (diedAnimNo == 7)
        {
            questTxt3.text = "1 / 1";
            task3++;
        }
        if (task1 >= 1 && task2 >= 2 && task3 >= 1)
        {
            PlayerPrefs.SetInt("quest_number", 17);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            task3 = 0;
            quest17();
        }
    }

    /// <summary>
    /// Quest 17 asks for two kills each of indices 1 and 5 and one of index 6. Each two-kill slot
    /// switches its text from 1 / 2 to 2 / 2 on the second match.
    /// </summary>
    void quest17()
    {
        if (task1 == 0 && task2 == 0 && task3 == 0)
        {
            questImg1.texture = animTexture[1];
            questTxt1.text = "0 / 2";
            questImg2.enabled = true;

            questImg2.texture = animTexture[5];
            questTxt2.enabled = true;
            questTxt2.text = "0 / 2";
            questImg3.enabled = true;
            questImg3.texture = animTexture[6];
            questTxt3.enabled = true;
            questTxt3.text = "0 / 1";
        }
        if (diedAnimNo == 1)
        {
            if (task1 == 0)
            {
                questTxt1.text = "1 / 2";
                task1++;
            }
            else
            {
                questTxt1.text = "2 / 2";
                task1++;
            }
        }
        if (diedAnimNo == 5)
        {
            if (task2 == 0)
            {
                questTxt2.text = "1 / 2";
                task2++;
            }
            else
            {
                questTxt2.text = "2 / 2";
                task2++;
            }
        }
        if (diedAnimNo == 6)
        {
            questTxt3.text = "1 / 1";
            task3++;
        }
        if (task1 >= 2 && task2 >= 2 && task3 >= 1)
        {
            PlayerPrefs.SetInt("quest_number", 18);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            task3 = 0;
            // Quest 18 also counts index 5, so the sentinel keeps the finishing kill from counting
            // twice.
            diedAnimNo = 500;
            quest18();
        }
    }

    /// <summary>
    /// Quest 18 asks for two kills each of indices 3 and 5 and one of index 8. Quest 19's targets
    /// are different, so no sentinel is needed when it completes.
    /// </summary>
    void quest18()
    {
        if (task1 == 0 && task2 == 0 && task3 == 0)
        {
            questImg1.texture = animTexture[3];
            questTxt1.text = "0 / 2";
            questImg2.enabled = true;

            questImg2.texture = animTexture[5];
            questTxt2.enabled = true;
            questTxt2.text = "0 / 2";
            questImg3.enabled = true;
            questImg3.texture = animTexture[8];
            questTxt3.enabled = true;
            questTxt3.text = "0 / 1";
        }
        if (diedAnimNo == 3)
        {
            if (task1 == 0)
            {
                questTxt1.text = "1 / 2";
                task1++;
            }
            else
            {
                questTxt1.text = "2 / 2";
                task1++;
            }
        }
        if (diedAnimNo == 5)
        {
            if (task2 == 0)
            {
                questTxt2.text = "1 / 2";
                task2++;
            }
            else
            {
                questTxt2.text = "2 / 2";
                task2++;
            }
        }
        if (diedAnimNo == 8)
        {
            questTxt3.text = "1 / 1";
            task3++;
        }
        if (task1 >= 2 && task2 >= 2 && task3 >= 1)
        {
            PlayerPrefs.SetInt("quest_number", 19);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            task3 = 0;
            quest19();
        }
    }

    /// <summary>
    /// Quest 19 asks for two kills each of indices 0, 6 and 7.
    /// </summary>
    void quest19()
    {
        if (task1 == 0 && task2 == 0 && task3 == 0)
        {
            questImg1.texture = animTexture[0];
            questTxt1.text = "0 / 2";
            questImg2.enabled = true;

            questImg2.texture = animTexture[6];
            questTxt2.enabled = true;
            questTxt2.text = "0 / 2";
            questImg3.enabled = true;
            questImg3.texture = animTexture[7];
            questTxt3.enabled = true;
            questTxt3.text = "0 / 2";
        }
        if (diedAnimNo == 0)
        {
            if (task1 == 0)
            {
                questTxt1.text = "1 / 2";
                task1++;
            }
            else
            {
                questTxt1.text = "2 / 2";
                task1++;
            }
        }
        if (diedAnimNo == 6)
        {
            if (task2 == 0)
            {
                questTxt2.text = "1 / 2";
                task2++;
            }
            else
            {
                questTxt2.text = "2 / 2";
                task2++;
            }
        }
        if (diedAnimNo == 7)
        {
            if (task3 == 0)
            {
                questTxt3.text = "1 / 2";
                task3++;
            }
            else
            {
                questTxt3.text = "2 / 2";
                task3++;
            }
        }
        if (task1 >= 2 && task2 >= 2 && task3 >= 2)
        {
            PlayerPrefs.SetInt("quest_number", 20);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            task3 = 0;
            // Quest 20 also counts index 7, hence the sentinel.
            diedAnimNo = 500;
            quest20();
        }
    }

    /// <summary>
    /// Quest 20 asks for two kills each of indices 1, 7 and 8.
    /// </summary>
    void quest20()
    {
        if (task1 == 0 && task2 == 0 && task3 == 0)
        {
            questImg1.texture = animTexture[1];
            questTxt1.text = "0 / 2";
            questImg2.enabled = true;

            questImg2.texture = animTexture[7];
            questTxt2.enabled = true;
            questTxt2.text = "0 / 2";
            questImg3.enabled = true;
            questImg3.texture = animTexture[8];
            questTxt3.enabled = true;
            questTxt3.text = "0 / 2";
        }
        if (diedAnimNo == 1)
        {
            if (task1 == 0)
            {
                questTxt1.text = "1 / 2";
                task1++;
            }
            else
            {
                questTxt1.text = "2 / 2";
                task1++;
            }
        }
        if (diedAnimNo == 7)
        {
            if (task2 == 0)
            {
                questTxt2.text = "1 / 2";
                task2++;
            }
            else
            {
                questTxt2.text = "2 / 2";
                task2++;
            }
        }
        if (diedAnimNo == 8)
        {
            if (task3 == 0)
            {
                questTxt3.text = "1 / 2";
                task3++;
            }
            else
            {
                questTxt3.text = "2 / 2";
                task3++;
            }
        }
        if (task1 >= 2 && task2 >= 2 && task3 >= 2)
        {
            // Finishing the last quest saves 0 and shows 0 / 20 until the next QuestManage call
            // turns it into 1. quest1 is drawn right away, and the finishing kill (index 1, 7 or
            // 8) cannot meet its index 0 target.
            PlayerPrefs.SetInt("quest_number", 0);
            questNo = PlayerPrefs.GetInt("quest_number");
            questTxt0.text = questNo.ToString() + " / 20";
            task1 = 0;
            task2 = 0;
            task3 = 0;
            quest1();
        }
    }
    public void OnPauseClick()
    {
    }




}
