/*
 * Spawns a fixed set of prefabs, loaded by name from a Resources folder, for the level number held
 * in the static LevelMenu.index. Awake starts EnemyComp as a coroutine. EnemyComp picks one branch
 * for indexes 1 to 50 and creates that branch's prefabs in the order written. A few branches move
 * one clone off its prefab pose and keep it in one of the public GameObject fields. Levels 15, 17
 * and 19 wait two seconds before adding a second copy of one prefab. Any other index creates
 * nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelComponents : MonoBehaviour
{
	/// <summary>
	/// Unity calls this once, when the object first becomes active, so the level's prefabs are
	/// created before this component's first frame. Because the method is virtual, a subclass that
	/// overrides it without calling base.Awake creates nothing for the level.
	/// </summary>
	public virtual void Awake()
	{
		// StartCoroutine runs EnemyComp straight away up to its first yield, so every level except
		// 15, 17 and 19 finishes all its spawning inside this Awake call. Those three resume two
		// seconds later, and only if this object is still active and this component has not been
		// destroyed, since either event stops the component's coroutines.
		this.StartCoroutine(this.EnemyComp());
	}

	/// <summary>
	/// The spawn list depends only on LevelMenu.index, which must be set before this component
	/// wakes; the value is read again at each comparison, so it must not change during the call.
	/// Each name must match an asset path under a Resources folder. A name that matches nothing
	/// makes Resources.Load return null, and Instantiate throws on null, which ends the coroutine
	/// and skips the remaining spawns of that branch.
	/// </summary>
	public virtual System.Collections.IEnumerator EnemyComp()
	{
		// This first chain covers indexes 1 to 5, and the independent chain further down covers 6
		// to 50. The two chains test disjoint values, so at most one branch runs in total. For
		// example, index 3 takes this chain's third case, then fails every test of the second
		// chain, and ends with only PinkStar and GreenStar created.
		if (LevelMenu.index == 1)
		{
			// Instantiate with only the object argument gives the clone the prefab's own saved
			// position and rotation and no parent, so in most branches placement comes entirely
			// from the prefab assets. An active clone runs its own Awake before the call returns,
			// so clones created earlier in a branch already exist when later ones start up.
			UnityEngine.Object.Instantiate(Resources.Load("VioletFish"));
			UnityEngine.Object.Instantiate(Resources.Load("RedStar"));
		}
		else
		{
			if (LevelMenu.index == 2)
			{
				UnityEngine.Object.Instantiate(Resources.Load("BlueFish2"));
				UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
			}
			else
			{
				if (LevelMenu.index == 3)
				{
					UnityEngine.Object.Instantiate(Resources.Load("PinkStar"));
					UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
				}
				else
				{
					if (LevelMenu.index == 4)
					{
						UnityEngine.Object.Instantiate(Resources.Load("BlueFish2"));
						UnityEngine.Object.Instantiate(Resources.Load("RedStar1"));
					}
					else
					{
						// Index 5 is the last value this chain handles; every other value leaves
						// the first chain without creating anything.
						if (LevelMenu.index == 5)
						{
							UnityEngine.Object.Instantiate(Resources.Load("YellowFish"));
							UnityEngine.Object.Instantiate(Resources.Load("PinkStar"));
						}
					}
				}
			}
		}
		// This chain starts fresh rather than continuing the else above. An index from 1 to 5 has
		// already been handled and matches none of these tests, while 0, negative values and
		// anything above 50 pass through both chains and create nothing.
		if (LevelMenu.index == 6)
		{
			UnityEngine.Object.Instantiate(Resources.Load("RedStar"));
			UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
			UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
		}
		else
		{
			if (LevelMenu.index == 7)
			{
				UnityEngine.Object.Instantiate(Resources.Load("OrangeFish"));
				UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
				UnityEngine.Object.Instantiate(Resources.Load("Enemy Spike"));
				// In every level shown, one SpikeWaypointContainer is created if and only if the
				// branch also creates Enemy Spike, Enemy spike, Ghost Ball or Halloween. No branch
				// creates more than one, even where a second copy of those prefabs follows later.
				UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
			}
			else
			{
				if (LevelMenu.index == 8)
				{
					UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
					UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
					// The cast requires the loaded asset to be a GameObject prefab, because the
					// clone has the same type as the asset it copies; any other asset type makes
					// the cast throw. The clone is kept in current so its transform can be edited.
					this.current = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
					// Transform.position returns a Vector3 copy, so the code reads it, changes one
					// component and writes the whole vector back; assigning transform.position.y
					// directly does not compile. Only y is replaced: a prefab saved at (a, b, c)
					// ends up at (a, 0.7912903, c).
					Vector3 currentPosition = this.current.transform.position;
					currentPosition.y = 0.7912903f;
					this.current.transform.position = currentPosition;
				}
				else
				{
					if (LevelMenu.index == 9)
					{
						UnityEngine.Object.Instantiate(Resources.Load("OrangeFish2"));
						UnityEngine.Object.Instantiate(Resources.Load("VioletStar"));
						UnityEngine.Object.Instantiate(Resources.Load("Ghost Ball"));
						UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
					}
					else
					{
						if (LevelMenu.index == 10)
						{
							UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
							UnityEngine.Object.Instantiate(Resources.Load("SkyBlueFish"));
							UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
						}
						else
						{
							if (LevelMenu.index == 11)
							{
								UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
								UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
								UnityEngine.Object.Instantiate(Resources.Load("WhiteSharkFish"));
								UnityEngine.Object.Instantiate(Resources.Load("DarkGreenStar"));
							}
							else
							{
								if (LevelMenu.index == 12)
								{
									UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
									UnityEngine.Object.Instantiate(Resources.Load("YellowFish2"));
									UnityEngine.Object.Instantiate(Resources.Load("VioletStar"));
								}
								else
								{
									if (LevelMenu.index == 13)
									{
										UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
										UnityEngine.Object.Instantiate(Resources.Load("GreenFish"));
										UnityEngine.Object.Instantiate(Resources.Load("OrangeStar"));
									}
									else
									{
										if (LevelMenu.index == 14)
										{
											UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
											UnityEngine.Object.Instantiate(Resources.Load("RightShark"));
											UnityEngine.Object.Instantiate(Resources.Load("SkyBlueStar"));
											UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
										}
										else
										{
											if (LevelMenu.index == 15)
											{
												UnityEngine.Object.Instantiate(Resources.Load("YellowFish"));
												UnityEngine.Object.Instantiate(Resources.Load("VioletStar"));
												UnityEngine.Object.Instantiate(Resources.Load("Ghost Ball"));
												UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
												// Level 15 pauses here for two seconds of scaled
												// game time before the second Ghost Ball. While
												// Time.timeScale is 0 the wait does not advance, so
												// the second copy appears only after time resumes.
												// Only the one SpikeWaypointContainer above is
												// created for the two copies.
												yield return new WaitForSeconds(2f);
												UnityEngine.Object.Instantiate(Resources.Load("Ghost Ball"));
											}
											else
											{
												if (LevelMenu.index == 16)
												{
													UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
													UnityEngine.Object.Instantiate(Resources.Load("RightSkeletonFish"));
													UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
													UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
												}
												else
												{
													if (LevelMenu.index == 17)
													{
														UnityEngine.Object.Instantiate(Resources.Load("PinkStar"));
														UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
														UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
														UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
														// Same delayed pattern as level 15, here for
														// Halloween. The second copy follows two seconds
														// after the first, and no further
														// SpikeWaypointContainer is created for it.
														yield return new WaitForSeconds(2f);
														UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
													}
													else
													{
														if (LevelMenu.index == 18)
														{
															UnityEngine.Object.Instantiate(Resources.Load("BlueFish2"));
															UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
															// Level 18 creates two Spikes. This first one keeps
															// the prefab pose, and the second, kept in spike,
															// gets its own x and rotation just below.
															UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
															this.spike = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
															Vector3 spikePosition = this.spike.transform.position;
															// Only x is replaced; y and z stay as saved in the
															// prefab. This branch uses 3.278935, while levels
															// 33, 35, 37, 39, 45, 46 and 48 use 3.331647 for the
															// same step.
															spikePosition.x = 3.278935f;
															this.spike.transform.position = spikePosition;
															// The rotation is set after the move. The clone has
															// no parent, so its local and world rotation are the
															// same. In degrees, 360 about y equals 0, which
															// leaves a 270 degree turn about x.
															this.spike.transform.localEulerAngles = new Vector3(270f, 360f, 0f);
														}
														else
														{
															if (LevelMenu.index == 19)
															{
																UnityEngine.Object.Instantiate(Resources.Load("YellowFish"));
																UnityEngine.Object.Instantiate(Resources.Load("VioletStar"));
																UnityEngine.Object.Instantiate(Resources.Load("Enemy spike"));
																UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																// The second Enemy spike follows two seconds after
																// the first. If the coroutine is stopped during the
																// wait, the second copy is never created.
																yield return new WaitForSeconds(2f);
																UnityEngine.Object.Instantiate(Resources.Load("Enemy spike"));
															}
															else
															{
																if (LevelMenu.index == 20)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("SkyBlueFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
																	// Level 20 creates two Laser Beams: this one at the
																	// prefab position, and one kept in laser whose y
																	// becomes 0.2001715 while x and z stay as saved.
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	this.laser = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	Vector3 laserPosition = this.laser.transform.position;
																	laserPosition.y = 0.2001715f;
																	this.laser.transform.position = laserPosition;
																}
																else if (LevelMenu.index == 21)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("DarkGreenStar"));
																	UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																}
																else if (LevelMenu.index == 22)
																{
																	// Level 22 keeps its LeftShark in gun and sets its y
																	// to 1.098314. Levels 36 and 43 repeat this exact
																	// step, while level 8 stores its LeftShark in
																	// current with a different y, and other LeftShark
																	// spawns keep the prefab position.
																	this.gun = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	Vector3 gunPosition = this.gun.transform.position;
																	gunPosition.y = 1.098314f;
																	this.gun.transform.position = gunPosition;
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																	UnityEngine.Object.Instantiate(Resources.Load("SkyBlueStar"));
																}
																else if (LevelMenu.index == 23)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Enemy spike"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("OrangeFish2"));
																	UnityEngine.Object.Instantiate(Resources.Load("RedStar"));
																}
																else if (LevelMenu.index == 24)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	UnityEngine.Object.Instantiate(Resources.Load("Ghost Ball"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("VioletStar"));
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																}
																else if (LevelMenu.index == 25)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("SkyBlueFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("OrangeStar"));
																}
																else if (LevelMenu.index == 26)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("DarkGreenStar"));
																	UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																}
																else if (LevelMenu.index == 27)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	UnityEngine.Object.Instantiate(Resources.Load("SkyBlueFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
																}
																else if (LevelMenu.index == 28)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																	UnityEngine.Object.Instantiate(Resources.Load("RedStar1"));
																	UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																}
																else if (LevelMenu.index == 29)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("VioletFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("RedStar"));
																}
																else if (LevelMenu.index == 30)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	UnityEngine.Object.Instantiate(Resources.Load("Enemy spike"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("SkyBlueStar"));
																	UnityEngine.Object.Instantiate(Resources.Load("YellowFish2"));
																}
																else if (LevelMenu.index == 31)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																	UnityEngine.Object.Instantiate(Resources.Load("VioletStar"));
																}
																else if (LevelMenu.index == 32)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("RightSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("Ghost Ball"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("PinkStar"));
																}
																else if (LevelMenu.index == 33)
																{
																	// Level 33 creates level 11's four prefabs plus the
																	// two-Spikes pair used in level 18. Here the second
																	// Spikes clone is placed at x = 3.331647.
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	// spike is overwritten on each assignment. After
																	// this branch it refers only to this level's moved
																	// copy, not to the plain Spikes created on the
																	// previous line.
																	this.spike = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	Vector3 spikePosition = this.spike.transform.position;
																	spikePosition.x = 3.331647f;
																	this.spike.transform.position = spikePosition;
																	this.spike.transform.localEulerAngles = new Vector3(270f, 360f, 0f);
																	UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("WhiteSharkFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("DarkGreenStar"));
																}
																else if (LevelMenu.index == 34)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	UnityEngine.Object.Instantiate(Resources.Load("RightShark"));
																	UnityEngine.Object.Instantiate(Resources.Load("Ghost Ball"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("PinkStar"));
																}
																else if (LevelMenu.index == 35)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	this.spike = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	Vector3 spikePosition = this.spike.transform.position;
																	spikePosition.x = 3.331647f;
																	this.spike.transform.position = spikePosition;
																	this.spike.transform.localEulerAngles = new Vector3(270f, 360f, 0f);
																	UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																	UnityEngine.Object.Instantiate(Resources.Load("RedStar1"));
																}
																else if (LevelMenu.index == 36)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	// Level 36 combines both edits: a plain Laser Beam
																	// plus a second one in laser at y = 0.2001715, and a
																	// LeftShark in gun at y = 1.098314.
																	this.laser = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	Vector3 laserPosition = this.laser.transform.position;
																	laserPosition.y = 0.2001715f;
																	this.laser.transform.position = laserPosition;
																	this.gun = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	Vector3 gunPosition = this.gun.transform.position;
																	gunPosition.y = 1.098314f;
																	this.gun.transform.position = gunPosition;
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																	UnityEngine.Object.Instantiate(Resources.Load("RedStar1"));
																}
																else if (LevelMenu.index == 37)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	this.spike = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	Vector3 spikePosition = this.spike.transform.position;
																	spikePosition.x = 3.331647f;
																	this.spike.transform.position = spikePosition;
																	this.spike.transform.localEulerAngles = new Vector3(270f, 360f, 0f);
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("WhaleLeft"));
																	UnityEngine.Object.Instantiate(Resources.Load("SkyBlueStar"));
																}
																else if (LevelMenu.index == 38)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("RightSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("RedStar"));
																}
																else if (LevelMenu.index == 39)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	this.spike = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	Vector3 spikePosition = this.spike.transform.position;
																	spikePosition.x = 3.331647f;
																	this.spike.transform.position = spikePosition;
																	this.spike.transform.localEulerAngles = new Vector3(270f, 360f, 0f);
																	UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																	UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
																}
																else if (LevelMenu.index == 40)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Enemy spike"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("WhaleRight"));
																	UnityEngine.Object.Instantiate(Resources.Load("BlueFish2"));
																}
																else if (LevelMenu.index == 41)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	UnityEngine.Object.Instantiate(Resources.Load("Ghost Ball"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("BlueFish2"));
																	UnityEngine.Object.Instantiate(Resources.Load("OrangeFish2"));
																}
																else if (LevelMenu.index == 42)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																	UnityEngine.Object.Instantiate(Resources.Load("GreenStar"));
																}
																else if (LevelMenu.index == 43)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	this.gun = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	Vector3 gunPosition = this.gun.transform.position;
																	gunPosition.y = 1.098314f;
																	this.gun.transform.position = gunPosition;
																	UnityEngine.Object.Instantiate(Resources.Load("PinkStar"));
																	UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
																}
																else if (LevelMenu.index == 44)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("LeftSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("RightSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("SeaHorse"));
																}
																else if (LevelMenu.index == 45)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	// As in levels 18 and 33, one Spikes clone stays at
																	// the prefab pose and this second one is moved to x
																	// = 3.331647 and rotated to (270, 360, 0).
																	this.spike = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	Vector3 spikePosition = this.spike.transform.position;
																	spikePosition.x = 3.331647f;
																	this.spike.transform.position = spikePosition;
																	this.spike.transform.localEulerAngles = new Vector3(270f, 360f, 0f);
																	UnityEngine.Object.Instantiate(Resources.Load("LeftShark"));
																	UnityEngine.Object.Instantiate(Resources.Load("VioletStar"));
																	UnityEngine.Object.Instantiate(Resources.Load("PinkStar"));
																}
																else if (LevelMenu.index == 46)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	this.spike = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	Vector3 spikePosition = this.spike.transform.position;
																	spikePosition.x = 3.331647f;
																	this.spike.transform.position = spikePosition;
																	this.spike.transform.localEulerAngles = new Vector3(270f, 360f, 0f);
																	UnityEngine.Object.Instantiate(Resources.Load("WhaleLeft"));
																	UnityEngine.Object.Instantiate(Resources.Load("WhaleRight"));
																}
																else if (LevelMenu.index == 47)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("RightSkeletonFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	UnityEngine.Object.Instantiate(Resources.Load("JellyFish"));
																	UnityEngine.Object.Instantiate(Resources.Load("OrangeFish"));
																}
																else if (LevelMenu.index == 48)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	this.spike = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	Vector3 spikePosition = this.spike.transform.position;
																	spikePosition.x = 3.331647f;
																	this.spike.transform.position = spikePosition;
																	this.spike.transform.localEulerAngles = new Vector3(270f, 360f, 0f);
																	UnityEngine.Object.Instantiate(Resources.Load("Halloween"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("WhaleRight"));
																	UnityEngine.Object.Instantiate(Resources.Load("BlueFish2"));
																}
																else if (LevelMenu.index == 49)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	// Level 49 creates level 41's prefabs in the same
																	// order, with one Spikes inserted after the Laser
																	// Beam.
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Ghost Ball"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("BlueFish2"));
																	UnityEngine.Object.Instantiate(Resources.Load("OrangeFish2"));
																}
																else if (LevelMenu.index == 50)
																{
																	UnityEngine.Object.Instantiate(Resources.Load("TopSpikes"));
																	// Unlike levels 20 and 36, level 50 creates a single
																	// Laser Beam and moves that one, so no beam stays at
																	// the prefab's own height.
																	this.laser = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Laser Beam"));
																	Vector3 laserPosition = this.laser.transform.position;
																	laserPosition.y = 0.2001715f;
																	this.laser.transform.position = laserPosition;
																	UnityEngine.Object.Instantiate(Resources.Load("Spikes"));
																	UnityEngine.Object.Instantiate(Resources.Load("Enemy spike"));
																	UnityEngine.Object.Instantiate(Resources.Load("SpikeWaypointContainer"));
																	UnityEngine.Object.Instantiate(Resources.Load("PinkStar"));
																	UnityEngine.Object.Instantiate(Resources.Load("GreenFish"));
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

	public float createTime;
	public GameObject topSpike;
	/// <summary>
	/// Because laser, spike, gun and current are public, Unity serializes them and shows them in
	/// the Inspector. EnemyComp writes each one only in the branches that move a clone, and leaves
	/// it at its prior value otherwise. laser is set only by levels 20, 36 and 50, each time to the
	/// Laser Beam whose y was changed.
	/// </summary>
	public GameObject laser;
	/// <summary>
	/// Set only by levels 18, 33, 35, 37, 39, 45, 46 and 48, each time to the second Spikes clone
	/// after its x and rotation change.
	/// </summary>
	public GameObject spike;
	/// <summary>
	/// Set only by levels 22, 36 and 43, each time to a LeftShark clone whose y becomes 1.098314.
	/// </summary>
	public GameObject gun;
	/// <summary>
	/// Set only by level 8, to the LeftShark clone whose y becomes 0.7912903.
	/// </summary>
	public GameObject current;
}
