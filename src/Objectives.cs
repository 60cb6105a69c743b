/*
 * Tracks per-level smash objectives for the goat and ends the level once every objective counter
 * is cleared. Start reads the stored "Level" preference, loads that level's target counts and icon
 * slots, and shows the objectives dialog. Collision events from GoatCollisionScript lower the
 * matching counter by the hit object's parent tag. Update checks every frame whether all counters
 * are cleared, then stores the score and loads the "Game Over" scene. The play and help buttons
 * switch between the dialog and play by toggling the dialog, the timer and the joystick.
 */
using UnityEngine;

/// <summary>
/// Expects a GamePlay component on the same GameObject, since Start reads it with GetComponent and
/// uses it right away.
/// </summary>
public class Objectives: MonoBehaviour
{
	//Values used in game counting
	private int totalFenceCount;
	/// <summary>
	/// The total* fields hold each objective's starting target for the level. They are copied once
	/// at the end of initilizeValuesPerLevel and are the denominators of the "done/total" text in
	/// the help dialog.
	/// </summary>
	private int totalVehicalCount;
	private int totalAnimalCount;
	private int totalBarrelsCount;
	private int totalNinjasCount;
	private int totalPolesCount;
	private int totalhorseCount;
	private int totalcowCount;
	private int totalzebraCount;
	private int totallionCount;
	private int totalgoatCount;
	private int totalhenCount;
	private int totalelephantCount;
	private int totaldinoCount;
	private int totaluncatagorycount;
	private int totalboatcount;
	private int totalcontainercount;
	private int totalsignBoardCount;
	private int totaldeerCount;
	private int totalhipoCount;
	private int totalwolfCount;
	private int totalbeerCount;
	
	
	//Values to decide to display game status
	private int fenceCount=-1;
	/// <summary>
	/// Remaining-count fields: -1 means the objective is not part of this level, 0 means it is
	/// finished, and a positive value is how many hits are still needed. Both -1 and 0 count as
	/// cleared in checkLevelForComplete.
	/// </summary>
	private int vehicalCount=-1;
	private int animalCount=-1;
	private int barrelsCount= -1;
	private int ninjasCount = -1;
	private int polesCount = -1;
	private int horseCount = -1;
	private int cowCount = -1;
	private int zebraCount = -1;
	private int lionCount = -1;
	private int goatCount = -1;
	private int henCount = -1;
	private int elephantCount = -1;
	private int dinoCount = -1;
	private int uncatagorycount = -1;
	private int boatcount = -1;
	private int containercount = -1;
	private int signBoardCount = -1;
	private int deerCount = -1;
	private int hipoCount = -1;
	private int wolfCount = -1;
	private int beerCount = -1;
	
	/// <summary>
	/// True until the help button is first pressed. While it is true the dialog shows remaining
	/// counts as "xN"; after that it shows progress as "done/total". Nothing sets it back to true.
	/// </summary>
	private bool firstDisplay = true;
	
	/// <summary>
	/// Each objective icon below is a child-bearing object whose TextMesh child receives the count
	/// text.
	/// </summary>
	public GameObject objectivesDialouge;
	public GameObject fenceObjective;
	public GameObject vehicalObjective;
	public GameObject barrelObjective;
	public GameObject ninjaObjective;
	public GameObject animalObjective;
	public GameObject lionObjective;
	public GameObject uncatagorycountObjective;
	public GameObject signBoardObjective;
	public GameObject deeraObjective;
	public GameObject hipoObjective;
	public GameObject wolfObjective;
	public GameObject beerObjective;
	public GameObject playButton;
	public GameObject helpButton;
	public GameObject gameTimer;
	
	GamePlay gamePlayScript;
	
	/// <summary>
	/// Anchor slots for the objective icons. Each level's case moves its icons onto place1, place2
	/// and so on in listing order.
	/// </summary>
	public GameObject place1;
	public GameObject place2;
	public GameObject place3;
	public GameObject place4;
	public GameObject place5;
	public GameObject place6;
	public GameObject place7;
	public GameObject place8;
	
	/// <summary>
	/// Static, so it is shared across instances: 0 while the objectives dialog is up and 1 after
	/// play is pressed. It is reset to 0 in Start because a static value outlives a scene reload.
	/// </summary>
	public static int objective_chek=0;
	
	public GameObject pause_Dialog;
	/// <summary>
	/// Unity calls OnEnable before Start, so the collision handler is already subscribed by the
	/// time the counters are initialised here.
	/// </summary>
	void Start ()
	{
		objective_chek = 0;
		if(PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) != 1)
		{
		}
		
		// Cached once and used by Update, the collision path and both buttons, so the GamePlay
		// component must exist before this object starts.
		gamePlayScript = this.gameObject.GetComponent<GamePlay>();
		// The joystick stays off while the objectives dialog is shown, and only
		// playGameButtonAction turns it back on.
		gamePlayScript.joyStick.GetComponent<JoyStick>().joystickEnabled = false;
	
		playButton.GetComponent<DialogButton>().TouchDown_Click_Event+=playGameButtonAction;
		helpButton.GetComponent<DialogButton>().TouchDown_Click_Event+=helpGameButtonAction;
		

		// A missing "Level" key reads as 0, which takes the else branch.
		int level=PlayerPrefs.GetInt("Level");
		// Levels 1 and up show the objectives dialog with icons. Level 0 or a negative value skips
		// the dialog, starts play at once and hides help, because there would be no objectives to
		// show.
		if(level>0)
		{
			initilizeValuesPerLevel();
			setObjectiveIconsOnDialouge();
		}
		else
		{
			// Passing null is fine because the handler ignores its argument.
			playGameButtonAction(null);
			helpButton.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Checked every frame. With level 0 no counter is ever set, so all stay -1 and this passes
		// each frame, but the level guard below stops the scene load.
		if(checkLevelForComplete())
		{
			// The score is saved before the scene change so the "Game Over" scene can read it from
			// the "Earning" preference.
			PlayerPrefs.SetInt("Earning",gamePlayScript.scoreObject.GetComponent<ScoreScript>().score);
			
			int level=PlayerPrefs.GetInt("Level");
			
			if(level>0)
			{
				Application.LoadLevel("Game Over");
			}
		}
	}
	
	/// <summary>
	/// Subscribed to the static collision event in OnEnable. The objective type comes from the tag
	/// of the hit object's parent, so that parent must exist and carry one of the tags handled in
	/// decreaseCountAccordingtoTag.
	/// </summary>
	public void goatCollidedWithObjectType(GameObject collisionObject)
	{
		string collider_Tag=collisionObject.transform.parent.tag;
		
		decreaseCountAccordingtoTag(collider_Tag);
		
		// After counting, the collided object itself is retagged, while its parent keeps its tag.
		collisionObject.transform.tag="Untagged";
	}
	
	/// <summary>
	/// Sets the remaining counters for the stored level and places each used icon in the next free
	/// slot. Counters a case does not mention stay at -1 and are treated as absent. A level outside
	/// 1 to 15 leaves every counter at -1.
	/// </summary>
	private void initilizeValuesPerLevel()
	{
		int levelValue=PlayerPrefs.GetInt("Level");
		// Example, level 2: lion 2, deer 2 and vehicle 1, with icons at place1 to place3. Every
		// other counter stays -1.
		switch (levelValue) {
		case 1:
				lionCount = 1;
				deerCount = 2;
				lionObjective.transform.position = place1.transform.position;
				deeraObjective.transform.position = place2.transform.position;
				break;
		case 2:
				lionCount = 2;
				deerCount = 2;
				vehicalCount = 1;

				lionObjective.transform.position = place1.transform.position;
				deeraObjective.transform.position = place2.transform.position;
				vehicalObjective.transform.position = place3.transform.position;
				break;
		case 3:
				wolfCount = 2;
				hipoCount = 1;
				vehicalCount = 1;
				uncatagorycount = 1;

				wolfObjective.transform.position = place1.transform.position;
				hipoObjective.transform.position = place2.transform.position;
				vehicalObjective.transform.position = place3.transform.position;
				uncatagorycountObjective.transform.position = place4.transform.position;
				break;
		case 4:
				barrelsCount = 5;
				signBoardCount = 2;
				lionCount = 2;
				ninjasCount = 1;

				barrelObjective.transform.position = place1.transform.position;
				signBoardObjective.transform.position = place2.transform.position;
				lionObjective.transform.position = place3.transform.position;
				ninjaObjective.transform.position = place4.transform.position;
				break;
		case 5:
				lionCount = 3;
				fenceCount = 2;
				deerCount = 2;
				beerCount = 1;
				vehicalCount = 3;

				lionObjective.transform.position = place1.transform.position;
				fenceObjective.transform.position = place2.transform.position;
				deeraObjective.transform.position = place3.transform.position;
				beerObjective.transform.position = place4.transform.position;
				vehicalObjective.transform.position = place5.transform.position;
				break;
		case 6:
				deerCount = 3;
				barrelsCount = 5;
				fenceCount = 5;
				ninjasCount = 2;
				uncatagorycount = 2;

				deeraObjective.transform.position = place1.transform.position;
				barrelObjective.transform.position = place2.transform.position;
				fenceObjective.transform.position = place3.transform.position;
				ninjaObjective.transform.position = place4.transform.position;
				uncatagorycountObjective.transform.position = place5.transform.position;
				break;
		case 7:
				hipoCount = 2;
				vehicalCount = 3;
				lionCount = 2;
				deerCount = 3;
				ninjasCount = 1;

				hipoObjective.transform.position = place1.transform.position;
				vehicalObjective.transform.position = place2.transform.position;
				lionObjective.transform.position = place3.transform.position;
				deeraObjective.transform.position = place4.transform.position;
				ninjaObjective.transform.position = place5.transform.position;
				break;
		case 8:
				deerCount = 3;
				wolfCount = 2;
				ninjasCount = 2;
				barrelsCount = 5;
				fenceCount = 5;
				signBoardCount = 1;

				deeraObjective.transform.position = place1.transform.position;
				wolfObjective.transform.position = place2.transform.position;
				ninjaObjective.transform.position = place3.transform.position;
				barrelObjective.transform.position = place4.transform.position;
				fenceObjective.transform.position = place5.transform.position;
				signBoardObjective.transform.position = place6.transform.position;
				break;
		case 9:
				lionCount = 3;
				hipoCount = 2;
				vehicalCount = 3;
				signBoardCount = 3;
				deerCount = 4;
	
				lionObjective.transform.position = place1.transform.position;
				hipoObjective.transform.position = place2.transform.position;
				vehicalObjective.transform.position = place3.transform.position;
				signBoardObjective.transform.position = place4.transform.position;
				deeraObjective.transform.position = place5.transform.position;
				break;
		case 10:
				beerCount = 2;
				vehicalCount = 3;
				hipoCount = 2;
				uncatagorycount = 3;
				ninjasCount = 2;
				barrelsCount = 5;
			
				beerObjective.transform.position = place1.transform.position;
				vehicalObjective.transform.position = place2.transform.position;
				hipoObjective.transform.position = place3.transform.position;
				uncatagorycountObjective.transform.position = place4.transform.position;
				ninjaObjective.transform.position = place5.transform.position;
				barrelObjective.transform.position = place6.transform.position;
				break;
		case 11:
				fenceCount = 7;
				beerCount = 2;
				lionCount = 3;
				deerCount = 4;
				ninjasCount = 2;
				barrelsCount = 5;
				signBoardCount = 1;
	
				fenceObjective.transform.position = place1.transform.position;
				beerObjective.transform.position = place2.transform.position;
				lionObjective.transform.position = place3.transform.position;
				deeraObjective.transform.position = place4.transform.position;
				ninjaObjective.transform.position = place5.transform.position;
				barrelObjective.transform.position = place6.transform.position;
				signBoardObjective.transform.position = place7.transform.position;
				break;
		case 12:
		      	beerCount = 2;
				hipoCount = 2;
				uncatagorycount = 4;
				vehicalCount = 3;
				ninjasCount = 2;
				deerCount = 3;
				barrelsCount = 5;
				
				beerObjective.transform.position = place1.transform.position;
				hipoObjective.transform.position = place2.transform.position;
				uncatagorycountObjective.transform.position = place3.transform.position;
				vehicalObjective.transform.position = place4.transform.position;
				ninjaObjective.transform.position = place5.transform.position;
				deeraObjective.transform.position = place6.transform.position;
				barrelObjective.transform.position = place7.transform.position;
				break;
		case 13:
				lionCount = 2;
				signBoardCount = 3;
				ninjasCount = 2;
				fenceCount = 10;
				vehicalCount = 4;
				deerCount = 3;
				hipoCount = 1;
				
				lionObjective.transform.position = place1.transform.position;
				signBoardObjective.transform.position = place2.transform.position;
				ninjaObjective.transform.position = place3.transform.position;
				fenceObjective.transform.position = place4.transform.position;
				vehicalObjective.transform.position = place5.transform.position;
				deeraObjective.transform.position = place6.transform.position;
				hipoObjective.transform.position = place7.transform.position;
				break;
		case 14:
		      	lionCount = 2;
				beerCount = 2;
				vehicalCount = 3;
				barrelsCount = 5;
				ninjasCount = 2;
				signBoardCount = 3;
				wolfCount = 2;
				uncatagorycount = 2;
				
				lionObjective.transform.position = place1.transform.position;
				beerObjective.transform.position = place2.transform.position;
				vehicalObjective.transform.position = place3.transform.position;
				barrelObjective.transform.position = place4.transform.position;
				ninjaObjective.transform.position = place5.transform.position;
				signBoardObjective.transform.position = place6.transform.position;
				wolfObjective.transform.position = place7.transform.position;
				uncatagorycountObjective.transform.position = place8.transform.position;
				break;
		case 15:
				uncatagorycount = 3;
				fenceCount = 5;
				barrelsCount = 5;
				deerCount = 3;
				hipoCount = 2;
				signBoardCount = 3;
				ninjasCount = 2;
				
				uncatagorycountObjective.transform.position = place1.transform.position;
				fenceObjective.transform.position = place2.transform.position;
				barrelObjective.transform.position = place3.transform.position;
				deeraObjective.transform.position = place5.transform.position;
				hipoObjective.transform.position = place6.transform.position;
				signBoardObjective.transform.position = place7.transform.position;
				ninjaObjective.transform.position = place8.transform.position;
				break;
		}
		
		
		// The totals must be copied after the switch so they equal the starting targets. For level
		// 2, totallionCount becomes 2 and totalfenceCount stays -1.
		totalFenceCount = fenceCount;
		totalVehicalCount = vehicalCount;
		totalAnimalCount = animalCount;
		totalBarrelsCount = barrelsCount;
		totalNinjasCount = ninjasCount;
		totalPolesCount  = polesCount;
		totalhorseCount  = horseCount;
		totalcowCount  = cowCount;
		totalzebraCount  = zebraCount;
		totalgoatCount  = goatCount;
		totallionCount  = lionCount;
		totalhenCount  = henCount;
		totalelephantCount  = elephantCount;
		totaldinoCount  = dinoCount;
		totaluncatagorycount  = uncatagorycount;
		totalboatcount  = boatcount;
		totalcontainercount  = containercount;
		totalsignBoardCount  = signBoardCount;
		totaldeerCount  = deerCount;
		totalhipoCount  = hipoCount;
		totalwolfCount  = wolfCount;
		totalbeerCount  = beerCount;
		
	}
	
	/// <summary>
	/// Matching is exact and case-sensitive on the tag string, so an object counts only if its
	/// parent's tag is spelled as in these cases, for example "Enemy" for the animal counter and
	/// "signBoards" for sign boards.
	/// </summary>
	private void decreaseCountAccordingtoTag(string tag)
	{
		// Every case lowers its counter only while it is above 0. A finished counter stays at 0 on
		// later hits, and an absent objective stays at -1 instead of dropping to -2, which would
		// block completion.
		switch (tag) 
		{
		case "poles":
			if(polesCount > 0)
			{
				polesCount--;
			}
			break;
		case "fence":
			if(fenceCount > 0)
			{
				fenceCount--;
			}
			break;
		// Parents tagged "Enemy" are counted against animalCount.
		case "Enemy":
			if(animalCount > 0)
			{
				animalCount--;
			}
			break;
		case "vehical":
			if(vehicalCount > 0)
			{
				vehicalCount--;
			}
			break;
		case "ninjas":
			if(ninjasCount > 0)
			{
				ninjasCount--;
			}
			break;
		case "barrel":
			if(barrelsCount > 0)
			{
				barrelsCount--;
			}
			break;
		case "horse":
			if(horseCount > 0)
			{
				horseCount--;
			}
			break;
		case "cow":
			if(cowCount > 0)
			{
				cowCount--;
			}
			break;
		case "zebra":
			if(zebraCount > 0)
			{
				zebraCount--;
			}
			break;
		case "lion":
			if(lionCount > 0)
			{
				lionCount--;
			}
			break;
		case "goat":
			if(goatCount > 0)
			{
				goatCount--;
			}
			break;
		case "elephant":
			if(elephantCount > 0)
			{
				elephantCount--;
			}
			break;
		case "hen":
			if(henCount > 0)
			{
				henCount--;
			}
			break;
		case "dino":
			if(dinoCount > 0)
			{
				dinoCount--;
			}
			break;
		case "uncatagory":
			if(uncatagorycount > 0)
			{
				uncatagorycount--;
			}
			break;
		case "boat":
			if(boatcount > 0)
			{
				boatcount--;
			}
			break;
		case "container":
			if(containercount > 0)
			{
				containercount--;
			}
			break;
		case "signBoards":
			if(signBoardCount > 0)
			{
				signBoardCount--;
			}
			break;
		case "hipo":
			if(hipoCount > 0)
			{
				hipoCount--;
			}
			break;
		case "deer":
			if(deerCount > 0)
			{
				deerCount--;
			}
			break;
		case "beer":
			if(beerCount > 0)
			{
				beerCount--;
			}
			break;
		case "wolf":
			if(wolfCount > 0)
			{
				wolfCount--;
			}
			break;
		// Unknown or "Untagged" tags change nothing.
		default:
			//Do Nothing
			break;
		}
	}
	
	/// <summary>
	/// Returns true only when every counter is 0 or -1, meaning either finished or not part of the
	/// level. Example: deerCount 1 with all others at 0 or -1 returns false, and one more deer hit
	/// makes it true.
	/// </summary>
	private bool checkLevelForComplete()
	{
		Debug.Log("barrelsCount:"+barrelsCount+", fence count:"+fenceCount);
		// The nested checks are an AND over all 22 counters. Any counter still above 0 falls
		// through to the final return false.
		if(barrelsCount == 0 || barrelsCount == -1)
		{
			if(ninjasCount == 0 || ninjasCount == -1)
			{
				if(vehicalCount == 0 || vehicalCount == -1)
				{
					if(animalCount == 0 || animalCount == -1)
					{
						if(fenceCount == 0 || fenceCount == -1)
						{
							if(polesCount == 0 || polesCount == -1)
							{
								if(horseCount == 0 || horseCount == -1)
								{
									if(cowCount == 0 || cowCount == -1)
									{
										if(zebraCount == 0 || zebraCount == -1)
										{
											if(lionCount == 0 || lionCount == -1)
											{
												if(goatCount == 0 || goatCount == -1)
												{
													if(elephantCount == 0 || elephantCount == -1)
													{
														if(henCount == 0 || henCount == -1)
														{
															if(dinoCount == 0 || dinoCount == -1)
															{
																if(uncatagorycount == 0 || uncatagorycount == -1)
																{
																	if(boatcount == 0 || boatcount == -1)
																	{
																		if(containercount == 0 || containercount == -1)
																		{
																			if(signBoardCount == 0 || signBoardCount == -1)
																			{
																				if(deerCount == 0 || deerCount == -1)
																				{
																					if(hipoCount == 0 || hipoCount == -1)
																					{
																						if(wolfCount == 0 || wolfCount == -1)
																						{
																							if(beerCount == 0 || beerCount == -1)
																							{
																								//Display Completion
																								PlayerPrefs.SetString("GameOver","LevelComplete");
																								// Saved at once so the next scene can read the
																								// "GameOver" value. This runs on every frame that
																								// the check passes.
																								PlayerPrefs.Save();
																								return true;
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Refreshes only icons whose counter is 0 or more, meaning the objective is used this level.
	/// Icons for unused objectives are not activated here, and nothing here deactivates them.
	/// </summary>
	private void setObjectiveIconsOnDialouge()
	{
		if(fenceCount >= 0)
		{
			fenceObjective.SetActive(true);

			// On the first display, before play starts, the text is the target, for example "x2".
			if(firstDisplay)
			{
				fenceObjective.GetComponentInChildren<TextMesh>().text="x"+fenceCount.ToString();
			}
			else
			{
				// Later displays show progress. With totalFenceCount 5 and fenceCount 3 this gives
				// "2/5".
				fenceObjective.GetComponentInChildren<TextMesh>().text=(totalFenceCount-fenceCount).ToString()+"/"+totalFenceCount.ToString();
			}
		}
		
		if(vehicalCount >= 0)
		{
			vehicalObjective.SetActive(true);

			if(firstDisplay)
			{
				vehicalObjective.GetComponentInChildren<TextMesh>().text="x"+vehicalCount.ToString();
			}
			else
			{
				vehicalObjective.GetComponentInChildren<TextMesh>().text=(totalVehicalCount-vehicalCount).ToString()+"/"+totalVehicalCount.ToString();
			}
		}
		
		// The animal counter has no case in initilizeValuesPerLevel, so it stays -1 here and this
		// block does not run unless animalCount is set elsewhere.
		if(animalCount >= 0)
		{
			animalObjective.SetActive(true);
			if(firstDisplay)
			{
				animalObjective.GetComponentInChildren<TextMesh>().text="x"+animalCount.ToString();
			}
			else
			{
				animalObjective.GetComponentInChildren<TextMesh>().text=(totalAnimalCount-animalCount).ToString()+"/"+totalAnimalCount.ToString();
			}
		}
		
		if(barrelsCount >= 0)
		{
			barrelObjective.SetActive(true);
			if(firstDisplay)
			{
				barrelObjective.GetComponentInChildren<TextMesh>().text="x"+barrelsCount.ToString();
			}
			else
			{
				barrelObjective.GetComponentInChildren<TextMesh>().text=(totalBarrelsCount-barrelsCount).ToString()+"/"+totalBarrelsCount.ToString();
			}
		}
		
		if(ninjasCount >= 0)
		{
			ninjaObjective.SetActive(true);
			if(firstDisplay)
			{
				ninjaObjective.GetComponentInChildren<TextMesh>().text="x"+ninjasCount.ToString();
			}
			else
			{
				ninjaObjective.GetComponentInChildren<TextMesh>().text=(totalNinjasCount-ninjasCount).ToString()+"/"+totalNinjasCount.ToString();
			}
		}
		
		if(lionCount >= 0)
		{
			lionObjective.SetActive(true);
			if(firstDisplay)
			{
				lionObjective.GetComponentInChildren<TextMesh>().text="x"+lionCount.ToString();
			}
			else
			{
				lionObjective.GetComponentInChildren<TextMesh>().text=(totallionCount-lionCount).ToString()+"/"+totallionCount.ToString();
			}
		}
		
		if(uncatagorycount >= 0)
		{
			uncatagorycountObjective.SetActive(true);
			if(firstDisplay)
			{
				uncatagorycountObjective.GetComponentInChildren<TextMesh>().text="x"+uncatagorycount.ToString();
			}
			else
			{
				uncatagorycountObjective.GetComponentInChildren<TextMesh>().text=(totaluncatagorycount-uncatagorycount).ToString()+"/"+totaluncatagorycount.ToString();
			}
		}
		
		if(signBoardCount >= 0)
		{
			signBoardObjective.SetActive(true);
			if(firstDisplay)
			{
				signBoardObjective.GetComponentInChildren<TextMesh>().text="x"+signBoardCount.ToString();
			}
			else
			{
				signBoardObjective.GetComponentInChildren<TextMesh>().text=(totalsignBoardCount-signBoardCount).ToString()+"/"+totalsignBoardCount.ToString();
			}
		}

		if(deerCount >= 0)
		{
			deeraObjective.SetActive(true);
			if(firstDisplay)
			{
				deeraObjective.GetComponentInChildren<TextMesh>().text="x"+deerCount.ToString();
			}
			else
			{
				deeraObjective.GetComponentInChildren<TextMesh>().text=(totaldeerCount-deerCount).ToString()+"/"+totaldeerCount.ToString();
			}
		}
		
		if(hipoCount >= 0)
		{
			hipoObjective.SetActive(true);
			if(firstDisplay)
			{
				hipoObjective.GetComponentInChildren<TextMesh>().text="x"+hipoCount.ToString();
			}
			else
			{
				hipoObjective.GetComponentInChildren<TextMesh>().text=(totalhipoCount-hipoCount).ToString()+"/"+totalhipoCount.ToString();
			}
		}
		
		if(wolfCount >= 0)
		{
			wolfObjective.SetActive(true);
			if(firstDisplay)
			{
				wolfObjective.GetComponentInChildren<TextMesh>().text="x"+wolfCount.ToString();
			}
			else
			{
				wolfObjective.GetComponentInChildren<TextMesh>().text=(totalwolfCount-wolfCount).ToString()+"/"+totalwolfCount.ToString();
			}
		}

		if(beerCount >= 0)
		{
			beerObjective.SetActive(true);
			if(firstDisplay)
			{
				beerObjective.GetComponentInChildren<TextMesh>().text="x"+beerCount.ToString();
			}
			else
			{
				beerObjective.GetComponentInChildren<TextMesh>().text=(totalbeerCount-beerCount).ToString()+"/"+totalbeerCount.ToString();
			}
		}
	}
	
	/// <summary>
	/// Starts play: it marks the objective screen as passed, shows the timer, hides the dialog and
	/// enables the joystick. The button argument is not used.
	/// </summary>
	private void playGameButtonAction(GameObject obj)
	{
		objective_chek = 1;
		gameTimer.SetActive(true);
		objectivesDialouge.SetActive(false);
		gamePlayScript.joyStick.GetComponent<JoyStick>().joystickEnabled = true;
	}
	
	/// <summary>
	/// Reopens the objectives dialog as a progress view and freezes the joystick. It does nothing
	/// while the pause dialog is active, so the two dialogs never stack.
	/// </summary>
	private void helpGameButtonAction(GameObject obj)
	{
		if(pause_Dialog.activeInHierarchy==false)
		{
			objective_chek = 0;
			// Cleared before setObjectiveIconsOnDialouge runs so the icons show "done/total"
			// rather than the starting "xN" text.
			firstDisplay = false;
			objectivesDialouge.SetActive(true);
			gamePlayScript.joyStick.GetComponent<JoyStick>().joystickEnabled = false;
			setObjectiveIconsOnDialouge();
		}
	}
	
	/// <summary>
	/// The event is static and accessed through the type, so it would keep a reference to this
	/// handler. OnDisable removes it so collisions stop counting while this object is disabled or
	/// destroyed.
	/// </summary>
	void OnEnable()
	{
		GoatCollisionScript.GoatCollisionWithObjectType_ += goatCollidedWithObjectType;
	}
	
	void OnDisable()
	{
		// Unsubscribing must use the same method group as OnEnable so the handler is actually
		// removed.
		GoatCollisionScript.GoatCollisionWithObjectType_ -= goatCollidedWithObjectType;
	}
}
