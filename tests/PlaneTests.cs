/*
 * Covers plane and skill table data, the gear detail and enemy popups, workmanship level-ups,
 * saving planes with the profile, and the obstacles. Each test builds objects with the inherited
 * Build and Table helpers, steps time with Frames, and then asserts on fields. The helpers load
 * the gear and gear-skill tables into the PlaneManager and SkillManager singletons, log a profile
 * in and fill the PlaneInventory. They also create a player Fighter that can be handed to trigger
 * handlers, and bullets aimed at a chosen target. Tests that read plane or skill data call
 * LoadTables or Own first.
 */
using System.Collections.Generic;
using System.Linq;
using Brasavel;
using DuelX;
using UnityEngine;
using Xunit;

public class PlaneTests : GameTest
{
	/// <summary>
	/// Loads the plane table before the skill table. It returns the built SoundManager so the
	/// block-cell test can compare its explosion clip.
	/// </summary>
	static SoundManager LoadTables()
	{
		PlaneManager.instance.Init(Table("D_Gear"));
		SkillManager.instance.Init(Table("D_GearSkill"));
		return Build<SoundManager>("Sound: SoundManager");
	}

	/// <summary>
	/// Logs in as "Ace" before loading tables, so the added planes belong to that profile. Each
	/// template ID adds a new PlaneInfo built from that table row, and the inventory singleton is
	/// returned.
	/// </summary>
	static PlaneInventory Own(params int[] templateIDs)
	{
		Profile.Login("Ace");
		LoadTables();
		foreach (int id in templateIDs)
			PlaneInventory.instance.AddPlane(new PlaneInfo(PlaneManager.instance.GetPlaneInfo(id)));
		return PlaneInventory.instance;
	}

	static Fighter Player(int hp)
	{
		// Only planeKind and hp are set. The laser test passes 2 and expects the fighter to
		// survive one touch and be gone after the second.
		var info = new PlaneInfo { planeKind = 1, defaultStat = new PlaneStat { hp = hp } };
		Fighter fighter = PlaneManager.instance.CreatePlayerPlane(info, new Vector3(5f, 0f, 0f), false);
		// Gives the trigger tests a Collider to pass to OnTriggerEnter.
		fighter.gameObject.AddComponent<Collider>();
		return fighter;
	}

	static Bullet Missile(Transform target, SkillType type)
	{
		var bullet = Build<Bullet>("Missile: Bullet Collider");
		bullet.tag = "Bullet";
		bullet.gameObject.layer = LayerMask.NameToLayer("Missile");
		bullet.GetComponent<Collider>().radius = 50f;
		// The target and skill type decide how the microbots treat the bullet. In that test only
		// the Induction bullet aimed at the player is removed.
		bullet._target = target;
		bullet.skillType = type;
		return bullet;
	}

	[Fact]
	public void SkillTableGivesEachRowsValuesAndMakesTheKindsSkill()
	{
		SkillManager.instance.Init(Table("D_GearSkill"));

		SkillInfo rocket = SkillManager.instance.GetSkillInfo(SkillKind.Rocket);
		Assert.Equal(SkillType.StraightLine, rocket.skillType);
		// Boxing the values lets the int and float fields be compared in one assertion: consumeSp
		// 35, coolTime 16, attackCount 4 and enableLevel 10.
		Assert.Equal(new object[] { 35, 16f, 4, 10 }, new object[] { rocket.consumeSp, rocket.coolTime, rocket.attackCount, rocket.enableLevel });
		Assert.Equal(3f, rocket.continueTime, 4);
		Assert.Equal(SkillType.Energy, SkillManager.instance.GetSkillInfo(SkillKind.ShockWave).skillType);
		Assert.Equal(SkillType.Etc, SkillManager.instance.GetSkillInfo(SkillKind.Empty).skillType);
		Assert.Equal(SkillType.Subtype, SkillManager.instance.GetSkillInfo(SkillKind.Twins).skillType);

		// The instance is a FlareSkill holding the same SkillInfo object that GetSkillInfo
		// returns. The Empty kind gives no instance.
		Skill flare = SkillManager.instance.GetSkillInstance(SkillKind.Flare);
		Assert.IsType<FlareSkill>(flare);
		Assert.Same(SkillManager.instance.GetSkillInfo(SkillKind.Flare), flare.skillInfo);
		Assert.Null(SkillManager.instance.GetSkillInstance(SkillKind.Empty));
	}

	[Fact]
	public void GearDetailShowsThePlaneAndScrollsItsTabs()
	{
		LoadTables();
		var info = new PlaneInfo(PlaneManager.instance.GetPlaneInfo(3));
		// Two upgrade stats mean only the first two of the four grade rows become active, showing
		// 7 and 9.
		info.upgradeStat.Add(new PlaneStat { hp = 7 });
		info.upgradeStat.Add(new PlaneStat { hp = 9 });
		Transform root = new GameObject("Root").transform;
		int closed = 0;

		// The close callback counts calls. The GUI is parented to root and becomes the top of the
		// popup stack.
		DetailGearInfoGUI.SetDetailGearInfoGUI(info, root, false, () => closed++);
		DetailGearInfoGUI gui = DetailGearInfoGUI._detailGearInfoGUI;
		Assert.Same(root, gui.transform.parent);
		Assert.Same(gui, PopupManager.getInstance.GetTop());
		Assert.Equal(new[] { "Falcon", "Class_B", "HP", "120" }, new[] { gui._planeName.text, gui._classIcon.spriteName, gui._hp.text, gui._mainStat._hp.text });
		Assert.False(gui._resultStat.gameObject.activeSelf);
		Assert.Equal(new[] { true, true, false, false }, gui._gradeStats.Select(g => g.gameObject.activeSelf));
		Assert.Equal(new[] { "7", "9" }, new[] { gui._gradeStats[0]._hp.text, gui._gradeStats[1]._hp.text });
		Assert.Equal(info.upgradeStat[0].hp.ToString(), gui._defaultUpgradeStat._hp.text);
		Assert.Equal(new[] { "Turn Around", "Evasion", "Uses 25 SP", "Lasts 2 s" }, new[] { gui._skillName.text, gui._skillType.text, gui._skillSp.text, gui._skillContinueTime.text });
		Assert.Equal("TurnAround", gui._skillSlot._skillIcons[1].spriteName);
		Transform model = gui._gearObjPoint.GetChild(0);
		Assert.Equal("Falcon", model.name);
		Assert.Equal(0.5f, model.localScale.x);

		// After 30 frames the scroll bar rests at 0.4 with the gear tab chosen. StatButton then
		// moves it: one frame later it is between 0.41 and 0.9, and after 29 more it is exactly 1
		// with the stat tab chosen.
		Frames(30);
		Assert.Equal(0.4f, gui._infoScrollBar.value);
		Assert.True(gui._gearTabChoice.activeSelf);
		gui.SendMessage("StatButton");
		Frames(1);
		Assert.InRange(gui._infoScrollBar.value, 0.41f, 0.9f);
		Frames(29);
		Assert.Equal(1f, gui._infoScrollBar.value);
		Assert.True(gui._statTabChoice.activeSelf);
		Assert.False(gui._gearTabChoice.activeSelf);

		gui.SendMessage("SkillSlot1");
		Assert.Equal("Time Zone", gui._skillName.text);
		gui.SendMessage("SkillSlot4");
		Assert.Equal(new[] { "Empty", "An open slot with no skill." }, new[] { gui._skillName.text, gui._skillExp.text });

		// CloseGUI calls the callback once and empties the stack. The object only counts as
		// destroyed a frame later, so the null check, which uses Unity's == overload, waits one
		// frame.
		gui.CloseGUI();
		Assert.Equal(1, closed);
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
		Frames(1);
		Assert.True(gui == null);
	}

	[Fact]
	public void EnemyInfoPopupShowsThePlaneAndHides()
	{
		LoadTables();
		var popup = Build<EnemyInfoPopupGUI>("Popup: EnemyInfoPopupGUI _skillIcons=4 inactive");
		PlaneInfo info = PlaneManager.instance.GetPlaneInfo(41);
		// Reads plane IDs 1 to 122 and checks that at least one of the first 110 is class P.
		List<PlaneInfo> all = Enumerable.Range(1, 122).Select(PlaneManager.instance.GetPlaneInfo).ToList();
		Assert.Contains(all.Take(110), p => p.gearClass == GearClass.P);

		popup.SetGearInfo(true, info);
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal(new[] { "Type_Support", "Support", "S-041", "Raven", "225", "60" },
			new[] { popup._gearTypeIcon.spriteName, popup._gearType.text, popup._gearCodeName.text, popup._gearName.text, popup._gearHpText.text, popup._gearMissileCountText.text });
		Assert.Equal(new[] { "SkyMine", "MachineGun", "PlasmaGatlingGun", "ConcentratedFire" }, popup._skillIcons.Select(i => i.spriteName));

		// Hiding passes null for the plane info.
		popup.SetGearInfo(false, null);
		Assert.False(popup.gameObject.activeSelf);
	}

	[Fact]
	public void WorkmanshipResultLevelsUpOverFramesAndShowsMax()
	{
		PlaneInventory inventory = Own(1);
		PlaneInfo plane = inventory.currentPlaneInfo;
		// Adds 50 workmanship before the result is shown.
		inventory.SetPlaneDataAddWorkmanship(plane.uid, 50f);
		DailyMissionSystem.instance.dailyMission.kind = DailyMissionKind.GearLevelUp;
		var view = Build<WorkmanshipResultView>("Result: WorkmanshipResultView");
		view._expPercentage = null;
		int finished = 0;

		// The data changes at once: the plane reaches level 3, and the GearLevelUp daily mission
		// counts 2. The labels still show the earlier state and then animate.
		view.SetResultExp(150, true, () => finished++);
		Assert.Equal(3, plane.level);
		Assert.Equal(2, DailyMissionSystem.instance.dailyMission.count);
		Assert.Equal(new[] { "1", "51" }, new[] { view._levelLabel.text, view._expLabel.text });

		// At 45 frames the label reads 2 and the level-up transform is scaled above 1. By 160
		// frames the callback has run once, the labels read 3 and 0, and the scale is back to one.
		Frames(45);
		Assert.Equal("2", view._levelLabel.text);
		Assert.True(view._levelUpTrans.localScale.x > 1f);
		Assert.Equal(0, finished);
		Frames(115);
		Assert.Equal(1, finished);
		Assert.Equal(new[] { "3", "0" }, new[] { view._levelLabel.text, view._expLabel.text });
		Assert.Equal(Vector3.one, view._levelUpTrans.localScale);

		// Adding 5000 stops the plane at level 10. Total workmanship becomes 900 and current
		// becomes 0, and the view shows "Max" with a full progress bar.
		inventory.SetPlaneDataAddWorkmanship(plane.uid, 5000f);
		view.SetResultExp(30, true, () => finished++);
		Assert.Equal(new[] { "10", "0", "Max" }, new[] { view._levelLabel.text, view._expLabel.text, view._maxExpLabel.text });
		Assert.Equal(1f, view._expProgress.value);
		Assert.Equal(new[] { 900f, 0f }, new[] { plane.totalWorkmanship, plane.currentWorkmanship });
	}

	[Fact]
	public void PlanesAreSavedWithTheProfile()
	{
		PlaneInventory inventory = Own(2, 7);
		// Two fresh planes get index list 1 and 2, and index 0 starts as the current plane.
		Assert.True(inventory.IsNewPlane());
		Assert.Equal(new[] { 1, 2 }, inventory.planeIndexList);
		Assert.Same(inventory.IndexToPlaneInfo(0), inventory.currentPlaneInfo);

		inventory.currentPlaneInfo = inventory.IndexToPlaneInfo(0);
		inventory.currentPlaneInfo = inventory.IndexToPlaneInfo(1);
		// Adding 130 to uid 2, now current, gives level 2 with 30 left over. Sending the current
		// plane clears the new-plane flag.
		inventory.SetPlaneDataAddWorkmanship(2, 130f);
		inventory.SetServerCurrentPlaneInfo(false);
		Assert.False(inventory.IsNewPlane());

		// Another login shows an empty inventory. Logging back in as "Ace" restores uid 2 as
		// current, with kind 7, level 2, 30 workmanship and an Empty fourth skill slot.
		Profile.Login("Other");
		Assert.Empty(inventory.planes);
		Profile.Login("Ace");
		PlaneInfo current = inventory.currentPlaneInfo;
		Assert.Equal(new[] { 2, 7, 2 }, new[] { inventory.PlaneInfoToUID(current), current.planeKind, current.level });
		Assert.Equal(30f, current.currentWorkmanship);
		Assert.Equal(SkillKind.Empty, current.skillKinds[3]);
	}

	[Fact]
	public void PlayerPlaneFliesInAndTheOldOneFliesOff()
	{
		LoadTables();
		var cam = Build<CamControl>("Camera: CamControl");
		// Passing true makes this the tagged player with the Falcon model as its first child. One
		// frame later the camera sits at its offset from the origin.
		Fighter first = PlaneManager.instance.CreatePlayerPlane(PlaneManager.instance.GetPlaneInfo(1), Vector3.zero, true);
		Assert.Equal("Player", first.tag);
		Assert.Equal("Falcon", first.thisTrans.GetChild(0).name);
		Frames(1);
		Assert.Equal(cam._offset, cam._thisTrans.position);

		// The new plane starts at x -20 and moves to the origin while the old one leaves. At 30
		// frames the camera has followed it below x -1. At 90 frames the plane is at the origin,
		// the camera is back at its offset, and the old plane is destroyed.
		Fighter next = PlaneManager.instance.CreatePlayerPlane(PlaneManager.instance.GetPlaneInfo(21), new Vector3(-20f, 0f, 0f), false);
		next.SetMoveTarget(Vector3.zero);
		first.CameraOutRemove();
		cam.PlaneChangeCam(next, 1);
		Frames(30);
		Assert.True(cam._thisTrans.position.x < -1f);
		Frames(60);
		Assert.Equal(Vector3.zero, next.thisTrans.position);
		Assert.Equal(cam._offset, cam._thisTrans.position);
		Assert.True(first == null);
	}

	[Fact]
	public void MicrobotsExplodeMissilesAimedAtThePlayerUntilTheirTime()
	{
		var player = Build<Fighter>("Player: Fighter");
		// The player sits at x 100 and the other target at x -100. This separates the missile
		// aimed at the player from the one aimed elsewhere.
		player.transform.position = new Vector3(100f, 0f, 0f);
		var bots = Build<Microbot>("Bots: Microbot ParticleSystem");
		Bullet missile = Missile(player.thisTrans, SkillType.Induction);
		Bullet energy = Missile(player.thisTrans, SkillType.Energy);
		var elsewhere = new GameObject("Other").transform;
		elsewhere.position = new Vector3(-100f, 0f, 0f);
		Bullet other = Missile(elsewhere, SkillType.Induction);

		// After two frames only the Induction missile aimed at the player is gone. An explosion
		// has been spawned and the particles have moved. By 32 frames the bots are inactive.
		bots.StartBots(player, 0.5f);
		Frames(2);
		Assert.True(missile == null);
		Assert.False(energy == null || other == null);
		Assert.NotNull(GameObject.Find("MissileExplosion"));
		Assert.Contains(bots.GetComponent<ParticleSystem>().particles, p => p.position != Vector3.zero);

		Frames(30);
		Assert.False(bots.gameObject.activeSelf);
	}

	[Fact]
	public void GArcHangsTurretsOnPillarsFiringAtTheBase()
	{
		var target = Build<GArcBackground>("Base: GArcBackground");
		var garc = Build<ObstacleGArc>("GArc: ObstacleGArc _turrents=3\n  _installPillar\n    Pillar0\n    Pillar1\n    Pillar2");

		// Each of the three turrets hangs on its own pillar under _installPillar, fires
		// automatically, and sits 1.5 to the right of that pillar. After 125 frames a bullet
		// exists aimed at the base.
		garc.SetObstacle(100f);
		var pillars = garc._turrents.Select(t => t.transform.parent).ToList();
		Assert.All(pillars, p => Assert.Same(garc._installPillar, p.parent));
		Assert.Equal(3, pillars.Distinct().Count());
		Assert.All(garc._turrents, t => Assert.True(t._autoFire && t.transform.localPosition == Vector3.right * 1.5f));

		Frames(125);
		Assert.Same(target.transform, Object.FindObjectOfType<Bullet>()._target);
	}

	[Fact]
	public void LaserTurnsAndHitsWhatTouchesIt()
	{
		var laser = Build<ObstacleLaser>("Laser: ObstacleLaser _laserTrans=2");
		// Twelve frames turn the axis to 9 degrees on z.
		Frames(12);
		Assert.Equal(9f, laser._axis.localEulerAngles.z, 2);

		Fighter player = Player(2);
		// The first touch spawns an explosion at the player's position and leaves the player
		// alive. The second removes the player by the next frame.
		laser.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.Equal(player.thisTrans.position, GameObject.Find("MissileExplosion").transform.position);
		Frames(1);
		Assert.False(player == null);
		laser.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Frames(1);
		Assert.True(player == null);

		// An Energy bullet switches to Explosion at once and is destroyed the next frame.
		Bullet bullet = Missile(null, SkillType.Energy);
		laser.SendMessage("OnTriggerEnter", bullet.GetComponent<Collider>());
		Assert.Equal(MissileState.Explosion, bullet.state);
		Frames(1);
		Assert.True(bullet == null);
	}

	[Fact]
	public void BlockCellExplodesAndComesBackWithItsObstacle()
	{
		SoundManager sound = LoadTables();
		Build<Exploder.ExploderObject>("Exploder: ExploderObject ExploderSingleton");
		var wall = Build<ObstacleRotaionRandom>("Wall: ObstacleRotaionRandom\n  Cell: ObstacleBlockCell");
		var cell = wall.GetComponentInChildren<ObstacleBlockCell>();
		Frames(1);

		// A collider that is not the player leaves the cell active. The player's collider hides it
		// and sets the explosion clip to the SoundManager's gear explosion. SetObstacle brings the
		// cell back.
		cell.SendMessage("OnTriggerEnter", new GameObject("Cloud").AddComponent<Collider>());
		Assert.True(cell.gameObject.activeSelf);
		cell.SendMessage("OnTriggerEnter", Player(5).GetComponent<Collider>());
		Assert.False(cell.gameObject.activeSelf);
		Assert.Same(sound._gearExplosion, Exploder.Utils.ExploderSingleton.ExploderInstance.SFXOptions.ExplosionSoundClip);

		wall.SetObstacle(30f);
		Assert.True(cell.gameObject.activeSelf);
	}

	[Fact]
	public void HangarTurnsTheCameraToTouchAndGoesBackToMain()
	{
		var cam = Build<CamControl>("Camera: CamControl");
		var hangar = Build<Hangar>("Hangar: Hangar gameState=Hangar");
		var main = Build<Hangar>("Main: DuelX.Hangar gameState=Main");

		// Entering the Hangar state activates it and switches the camera to touch control.
		// MainButton makes the main object current and hides the hangar.
		StateBase.SwitchState(GameState.Hangar);
		Assert.True(hangar.gameObject.activeSelf);
		Assert.Equal(CamMode.TouchControl, cam.camMode);

		hangar.SendMessage("MainButton");
		Assert.Same(main, StateBase.currentState);
		Assert.False(hangar.gameObject.activeSelf);
	}
}
