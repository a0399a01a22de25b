/*
 * Gives each exercise the program knows a fixed integer, from None at 0 up to 188, and tags every
 * member except None with an ExerciseDescription attribute. Each attribute gets two arguments: the
 * member's own name as a compile-time string from nameof, and the ExcerciseResources type. Code
 * that reads the attribute therefore gets a name key together with the class that key belongs to.
 * Blank lines split the members into runs, but source order is not numeric order, and every
 * integer from 0 through 188 is used exactly once.
 */
using Elronix.Attributes;

namespace Elronix.Enums;

/// <summary>
/// The underlying type is the default int, and every member sets its value explicitly, so moving a
/// member within the list leaves its number unchanged; only the number after the equals sign
/// decides it. Casting any int to this type compiles and runs without a check. For example,
/// (ExcerciseName)189 yields a value that matches no member, and Enum.IsDefined returns false for
/// it. Such a test is how a listed value is told apart from an unlisted one.
/// </summary>
public enum ExcerciseName
{
	/// <summary>
	/// None is zero, so default(ExcerciseName), an unassigned field of this type and the elements
	/// of a new ExcerciseName array all start as None. It carries no ExerciseDescription attribute,
	/// so a reflection lookup such as GetCustomAttribute on this member returns null rather than a
	/// description. Enum.GetValues lists None first because it has the lowest value.
	/// </summary>
	None = 0,
	/// <summary>
	/// nameof(Enums.ExcerciseName.Pushup) is turned by the compiler into the plain string "Pushup",
	/// so the attribute receives the identifier text and not the number 1. A nameof that names a
	/// member that no longer exists is a build error, so the key cannot drift from the member name
	/// unnoticed. Renaming a member does change the string given to its attribute. The second
	/// argument is the ExcerciseResources type itself, not an instance of it.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.Pushup), typeof(Resources.ExcerciseResources))]
	Pushup = 1,
	/// <summary>
	/// The first run, values 1 through 15, is contiguous and in numeric order, so position and
	/// value agree here. Inserting a member in this run means giving it the next unused number,
	/// 189. Renumbering the neighbours instead would change what every later number converts to and
	/// from.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.InclinePushup), typeof(Resources.ExcerciseResources))]
	InclinePushup = 2,
	/// <summary>
	/// There is no Flags attribute and the values are plain counts, not powers of two, so combining
	/// members with | produces another ordinary member rather than a set. For example, Pushup |
	/// InclinePushup is 1 | 2 = 3, which is DeclinePushup.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.DeclinePushup), typeof(Resources.ExcerciseResources))]
	DeclinePushup = 3,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellBenchPress), typeof(Resources.ExcerciseResources))]
	BarbellBenchPress = 4,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellBenchPress), typeof(Resources.ExcerciseResources))]
	DumbbellBenchPress = 5,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellChestFly), typeof(Resources.ExcerciseResources))]
	DumbbellChestFly = 6,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DeclineBarbellBenchPress), typeof(Resources.ExcerciseResources))]
	DeclineBarbellBenchPress = 7,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DeclineDumbbellBenchPress), typeof(Resources.ExcerciseResources))]
	DeclineDumbbellBenchPress = 8,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DeclineDumbbellChestFly), typeof(Resources.ExcerciseResources))]
	DeclineDumbbellChestFly = 9,
	[ExerciseDescription(nameof (Enums.ExcerciseName.InclineBarbellBenchPress), typeof(Resources.ExcerciseResources))]
	InclineBarbellBenchPress = 10, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.InclineDumbbellBenchPress), typeof(Resources.ExcerciseResources))]
	InclineDumbbellBenchPress = 11, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.InclineDumbbellChestFly), typeof(Resources.ExcerciseResources))]
	InclineDumbbellChestFly = 12, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.MachineChestFly), typeof(Resources.ExcerciseResources))]
	MachineChestFly = 13, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverChestPress), typeof(Resources.ExcerciseResources))]
	LeverChestPress = 14, 
	/// <summary>
	/// DeclineBarbellPullover at 15 closes the first run. The blank line after it groups the source
	/// for readers only; the compiler takes values solely from the explicit assignments.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.DeclineBarbellPullover), typeof(Resources.ExcerciseResources))]
	DeclineBarbellPullover = 15,
	
	/// <summary>
	/// The second run starts at 16 and climbs without gaps to InclineDumbbellShrug at 39, so
	/// consecutive values again follow source order.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.Pullup), typeof(Resources.ExcerciseResources))]
	Pullup = 16,
	[ExerciseDescription(nameof (Enums.ExcerciseName.Chinup), typeof(Resources.ExcerciseResources))]
	Chinup = 17,
	[ExerciseDescription(nameof (Enums.ExcerciseName.HammerGripPullup), typeof(Resources.ExcerciseResources))]
	HammerGripPullup = 18,
	[ExerciseDescription(nameof (Enums.ExcerciseName.WidePullup), typeof(Resources.ExcerciseResources))]
	WidePullup = 19, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.AssistedPullup), typeof(Resources.ExcerciseResources))]
	AssistedPullup = 20, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.AssistedChinup), typeof(Resources.ExcerciseResources))]
	AssistedChinup = 21,
	[ExerciseDescription(nameof (Enums.ExcerciseName.ReverseChinup), typeof(Resources.ExcerciseResources))]
	ReverseChinup = 22,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellBentOverRow), typeof(Resources.ExcerciseResources))]
	BarbellBentOverRow = 23,
	[ExerciseDescription(nameof (Enums.ExcerciseName.ReverseBarbellBentOverRow), typeof(Resources.ExcerciseResources))]
	ReverseBarbellBentOverRow = 24,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellInclineRow), typeof(Resources.ExcerciseResources))]
	BarbellInclineRow = 25,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellOneArmBentOverRow), typeof(Resources.ExcerciseResources))]
	BarbellOneArmBentOverRow = 26,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellBentOverRow), typeof(Resources.ExcerciseResources))]
	DumbbellBentOverRow = 27,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellBentOverBenchRow), typeof(Resources.ExcerciseResources))]
	DumbbellBentOverBenchRow = 28,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SmithBentRow), typeof(Resources.ExcerciseResources))]
	SmithBentRow = 29,
	[ExerciseDescription(nameof (Enums.ExcerciseName.Deadlift), typeof(Resources.ExcerciseResources))]
	Deadlift = 30,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CablePulldownProLatBar), typeof(Resources.ExcerciseResources))]
	CablePulldownProLatBar = 31,
	[ExerciseDescription(nameof (Enums.ExcerciseName.LatPulldownBehindNeck), typeof(Resources.ExcerciseResources))]
	LatPulldownBehindNeck = 32,
	/// <summary>
	/// nameof passes the identifier exactly as written, so this attribute receives the string
	/// "LeverLateralWidePulldow", character for character. Anything matched against that string is
	/// matched against this exact spelling.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverLateralWidePulldow), typeof(Resources.ExcerciseResources))]
	LeverLateralWidePulldow = 33,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableStandingLatPushdown), typeof(Resources.ExcerciseResources))]
	CableStandingLatPushdown = 34, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.FullRangeOfMotionLatPulldown), typeof(Resources.ExcerciseResources))]
	FullRangeOfMotionLatPulldown = 35,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SeatedCableRow), typeof(Resources.ExcerciseResources))]
	SeatedCableRow = 36, 
	/// <summary>
	/// The key here is likewise "DumbbelShrug" as spelled. Changing the spelling of the member
	/// changes the key handed to the attribute, and every reference to the old identifier elsewhere
	/// stops compiling.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbelShrug), typeof(Resources.ExcerciseResources))]
	DumbbelShrug = 37, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.StandingBarbellShrug), typeof(Resources.ExcerciseResources))]
	StandingBarbellShrug = 38,
	[ExerciseDescription(nameof (Enums.ExcerciseName.InclineDumbbellShrug), typeof(Resources.ExcerciseResources))]
	InclineDumbbellShrug = 39,
	
	/// <summary>
	/// The third run covers 40 through 67 without gaps, ending at
	/// DumbbellSeatedBentArmLateralRaise.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.Squat), typeof(Resources.ExcerciseResources))]
	Squat = 40,
	[ExerciseDescription(nameof (Enums.ExcerciseName.OneLegSquat), typeof(Resources.ExcerciseResources))]
	OneLegSquat = 41,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellSquat), typeof(Resources.ExcerciseResources))]
	DumbbellSquat = 42,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellSumoSquat), typeof(Resources.ExcerciseResources))]
	BarbellSumoSquat = 43,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellOlympicSquat), typeof(Resources.ExcerciseResources))]
	BarbellOlympicSquat = 44,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellZercherSquat), typeof(Resources.ExcerciseResources))]
	BarbellZercherSquat = 45,
	[ExerciseDescription(nameof (Enums.ExcerciseName.StanceLegPress), typeof(Resources.ExcerciseResources))]
	StanceLegPress = 46,
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverLegExtension), typeof(Resources.ExcerciseResources))]
	LeverLegExtension = 47,
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverLegExtensionPlateLoaded), typeof(Resources.ExcerciseResources))]
	LeverLegExtensionPlateLoaded = 48,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BodyweightRearLunge), typeof(Resources.ExcerciseResources))]
	BodyweightRearLunge = 49, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbellRearLunge), typeof(Resources.ExcerciseResources))]
	DumbellRearLunge = 50,
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverLyingLegCurl), typeof(Resources.ExcerciseResources))]
	LeverLyingLegCurl = 51,
	[ExerciseDescription(nameof (Enums.ExcerciseName.StandingOverheadEZBarPress), typeof(Resources.ExcerciseResources))]
	StandingOverheadEZBarPress = 52, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.StandingBehindNeckShoulderPress), typeof(Resources.ExcerciseResources))]
	StandingBehindNeckShoulderPress = 53, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.SeatedBehindNeckShoulderPress), typeof(Resources.ExcerciseResources))]
	SeatedBehindNeckShoulderPress = 54,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbellStandingOverheadShoulderPress), typeof(Resources.ExcerciseResources))]
	DumbellStandingOverheadShoulderPress = 55,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbellSeatedShoulderPress), typeof(Resources.ExcerciseResources))]
	DumbellSeatedShoulderPress = 56, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbellSeatedOneArmShoulderPress), typeof(Resources.ExcerciseResources))]
	DumbellSeatedOneArmShoulderPress = 57,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbellArnoldPress), typeof(Resources.ExcerciseResources))]
	DumbellArnoldPress = 58, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.WeightedRoundArmShoulders), typeof(Resources.ExcerciseResources))]
	WeightedRoundArmShoulders = 59, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverSeatedReverseFly), typeof(Resources.ExcerciseResources))]
	LeverSeatedReverseFly = 60, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableOneArmLateralRaise), typeof(Resources.ExcerciseResources))]
	CableOneArmLateralRaise = 61,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellLateralRaise), typeof(Resources.ExcerciseResources))]
	DumbbellLateralRaise = 62, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellStandingAlternateRaise), typeof(Resources.ExcerciseResources))]
	DumbbellStandingAlternateRaise = 63,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellFrontRaise), typeof(Resources.ExcerciseResources))]
	BarbellFrontRaise = 64, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellUprightRow), typeof(Resources.ExcerciseResources))]
	DumbbellUprightRow = 65, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellUprightRow), typeof(Resources.ExcerciseResources))]
	BarbellUprightRow = 66,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellSeatedBentArmLateralRaise), typeof(Resources.ExcerciseResources))]
	DumbbellSeatedBentArmLateralRaise = 67, 
	
	/// <summary>
	/// The fourth run continues in order from 68 to 79. Its last two members jump ahead to 106 and
	/// 107, values that fall numerically between Stepper at 105 and BarbellReversWristCurl at 108,
	/// both of which sit much further down the source.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.CloseGripPullup), typeof(Resources.ExcerciseResources))]
	CloseGripPullup = 68, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.TricepsDip), typeof(Resources.ExcerciseResources))]
	TricepsDip = 69,
	[ExerciseDescription(nameof (Enums.ExcerciseName.WeightedTricepsDip), typeof(Resources.ExcerciseResources))]
	WeightedTricepsDip = 70, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableTricepsPushdown), typeof(Resources.ExcerciseResources))]
	CableTricepsPushdown = 71, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellStandingOneArmtricepsExtension), typeof(Resources.ExcerciseResources))]
	DumbbellStandingOneArmtricepsExtension = 72, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellSeatedTricepsExtension), typeof(Resources.ExcerciseResources))]
	BarbellSeatedTricepsExtension = 73, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.EZBarLyingCloseGripTricepsExtensionBehindHead), typeof(Resources.ExcerciseResources))]
	EZBarLyingCloseGripTricepsExtensionBehindHead = 74, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellStandingTricepsExtension), typeof(Resources.ExcerciseResources))]
	DumbbellStandingTricepsExtension = 75, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableHighPulleyOverheadTricepExtension), typeof(Resources.ExcerciseResources))]
	CableHighPulleyOverheadTricepExtension = 76, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellKickback), typeof(Resources.ExcerciseResources))]
	DumbbellKickback = 77, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellCloseGripBenchPress), typeof(Resources.ExcerciseResources))]
	BarbellCloseGripBenchPress = 78,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellCloseReverseGripBenchPress), typeof(Resources.ExcerciseResources))]
	BarbellCloseReverseGripBenchPress = 79,
	/// <summary>
	/// Enum.GetValues returns members sorted by value, not by source position. So
	/// CableCloseGripCurl (80) follows BarbellCloseReverseGripBenchPress (79), and BenchDipOnFloor
	/// (106) appears only after Stepper (105). A list built from GetValues does not reproduce the
	/// grouping seen in this file.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.BenchDipOnFloor), typeof(Resources.ExcerciseResources))]
	BenchDipOnFloor = 106,
	/// <summary>
	/// Relational operators compare the underlying numbers as well. LeverSeatedDip at 107 is
	/// greater than Running at 104, even though it is written far above it.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverSeatedDip), typeof(Resources.ExcerciseResources))]
	LeverSeatedDip = 107,
	
	/// <summary>
	/// The fifth run counts from 80 to 87, then inserts LeverHammerGripPreacherCurl at 113, returns
	/// to 88 and 89, and adds LeverSeatedCalfRaise at 114. Adjacent lines here are not adjacent
	/// numbers.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableCloseGripCurl), typeof(Resources.ExcerciseResources))]
	CableCloseGripCurl = 80, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellSpiderCurl), typeof(Resources.ExcerciseResources))]
	BarbellSpiderCurl = 81,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellPreacherCurl), typeof(Resources.ExcerciseResources))]
	BarbellPreacherCurl = 82,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellOneArmSeatedBicepsCurl), typeof(Resources.ExcerciseResources))]
	DumbbellOneArmSeatedBicepsCurl = 83, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellAlternatePreacherCurl), typeof(Resources.ExcerciseResources))]
	DumbbellAlternatePreacherCurl = 84, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellStandingWideGripBicepsCurl), typeof(Resources.ExcerciseResources))]
	BarbellStandingWideGripBicepsCurl = 85, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbellStandingInnerBicepsCurl), typeof(Resources.ExcerciseResources))]
	DumbellStandingInnerBicepsCurl = 86, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellConcentrationCurl), typeof(Resources.ExcerciseResources))]
	DumbbellConcentrationCurl = 87,
	/// <summary>
	/// 113 sits numerically between CaptainsChairStraightLegRaise at 112 and LeverSeatedCalfRaise
	/// at 114, both of which appear elsewhere in the source.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverHammerGripPreacherCurl), typeof(Resources.ExcerciseResources))]
	LeverHammerGripPreacherCurl = 113,
	[ExerciseDescription(nameof (Enums.ExcerciseName.StandingCalfRaise), typeof(Resources.ExcerciseResources))]
	StandingCalfRaise = 88, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.SledCalfPressOnLegPress), typeof(Resources.ExcerciseResources))]
	SledCalfPressOnLegPress = 89,
	/// <summary>
	/// 114 fills the last slot before BodyUp at 115, from where the numbering runs straight to the
	/// end.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverSeatedCalfRaise), typeof(Resources.ExcerciseResources))]
	LeverSeatedCalfRaise = 114,
	
	/// <summary>
	/// The sixth run counts 90 through 101 in order, then continues in source with 110, 111 and
	/// 112, which numerically follow WeightedStandingCurl at 109.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.WeightedPlank), typeof(Resources.ExcerciseResources))]
	WeightedPlank = 90, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverSeatedLegRaiseCrunch), typeof(Resources.ExcerciseResources))]
	LeverSeatedLegRaiseCrunch = 91, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.WeightedCrunchBehindHead), typeof(Resources.ExcerciseResources))]
	WeightedCrunchBehindHead = 92, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.CrunchFloor), typeof(Resources.ExcerciseResources))]
	CrunchFloor = 93,
	[ExerciseDescription(nameof (Enums.ExcerciseName.ExtraDeclineSitup), typeof(Resources.ExcerciseResources))]
	ExtraDeclineSitup = 94,
	[ExerciseDescription(nameof (Enums.ExcerciseName.InclineTwistingSitUp), typeof(Resources.ExcerciseResources))]
	InclineTwistingSitUp = 95, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.DeclineBentLegReverseCrunch), typeof(Resources.ExcerciseResources))]
	DeclineBentLegReverseCrunch = 96, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.HangingLegHipRaise), typeof(Resources.ExcerciseResources))]
	HangingLegHipRaise = 97,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellStandingTwist), typeof(Resources.ExcerciseResources))]
	BarbellStandingTwist = 98, 
	/// <summary>
	/// A C# identifier cannot begin with a digit, so the number sits after a word. nameof yields
	/// "Degree45SideBend", the same text that ToString returns for this value.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.Degree45SideBend), typeof(Resources.ExcerciseResources))]
	Degree45SideBend = 99, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.ElbowToKnee), typeof(Resources.ExcerciseResources))]
	ElbowToKnee = 100, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.FullSitup), typeof(Resources.ExcerciseResources))]
	FullSitup = 101,
	/// <summary>
	/// CableKneelingCrunch at 110 follows FullSitup at 101 in source, yet eight other members'
	/// values lie between them.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableKneelingCrunch), typeof(Resources.ExcerciseResources))]
	CableKneelingCrunch = 110,
	[ExerciseDescription(nameof (Enums.ExcerciseName.Plank), typeof(Resources.ExcerciseResources))]
	Plank = 111,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CaptainsChairStraightLegRaise), typeof(Resources.ExcerciseResources))]
	CaptainsChairStraightLegRaise = 112,
	/// <summary>
	/// This short run is 102, then 108 and 109. The values in between (103 to 107) belong to
	/// members placed before and after it.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellReverseCurl), typeof(Resources.ExcerciseResources))]
	BarbellReverseCurl = 102,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellReversWristCurl), typeof(Resources.ExcerciseResources))]
	BarbellReversWristCurl = 108,
	[ExerciseDescription(nameof (Enums.ExcerciseName.WeightedStandingCurl), typeof(Resources.ExcerciseResources))]
	WeightedStandingCurl = 109, 
	
	/// <summary>
	/// The last grouped run uses 103, 104 and 105, which completes the range 1 to 105. The members
	/// from 106 to 114 are scattered through earlier groups.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.StationaryBike), typeof(Resources.ExcerciseResources))]
	StationaryBike = 103, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.Running), typeof(Resources.ExcerciseResources))]
	Running = 104, 
	[ExerciseDescription(nameof (Enums.ExcerciseName.Stepper), typeof(Resources.ExcerciseResources))]
	Stepper = 105,
	/// <summary>
	/// From BodyUp at 115 onward, each member takes the next integer in source order, ending at
	/// WallSit with 188. Counting 0 through 188 inclusive gives 189 members.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.BodyUp), typeof(Resources.ExcerciseResources))]
	BodyUp = 115,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandSideTricepsExtension), typeof(Resources.ExcerciseResources))]
	BandSideTricepsExtension = 116,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableMiddleFly), typeof(Resources.ExcerciseResources))]
	CableMiddleFly = 117,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellPullover), typeof(Resources.ExcerciseResources))]
	DumbbellPullover = 118,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DeepPushUp), typeof(Resources.ExcerciseResources))]
	DeepPushUp = 119,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableStandingChestPress), typeof(Resources.ExcerciseResources))]
	CableStandingChestPress = 120,
	/// <summary>
	/// Calling ToString on any named value returns its member name, which equals the string nameof
	/// passed to that member's attribute. For example, ((ExcerciseName)121).ToString() gives
	/// "EZBarbellReverseGripCurl". Enum.Parse with that string gives 121 back, so name and number
	/// convert both ways for every listed member.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.EZBarbellReverseGripCurl), typeof(Resources.ExcerciseResources))]
	EZBarbellReverseGripCurl = 121,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellPalmsUpWristCurlOverABench), typeof(Resources.ExcerciseResources))]
	BarbellPalmsUpWristCurlOverABench = 122,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandAlternatingBicepsCurl), typeof(Resources.ExcerciseResources))]
	BandAlternatingBicepsCurl = 123,
	[ExerciseDescription(nameof (Enums.ExcerciseName.FrontPlankWithTwist), typeof(Resources.ExcerciseResources))]
	FrontPlankWithTwist = 124,
	[ExerciseDescription(nameof (Enums.ExcerciseName.StandingWheelRollout), typeof(Resources.ExcerciseResources))]
	StandingWheelRollout = 125,
	[ExerciseDescription(nameof (Enums.ExcerciseName.LyingLegRaise), typeof(Resources.ExcerciseResources))]
	LyingLegRaise = 126,
	[ExerciseDescription(nameof (Enums.ExcerciseName.LSit), typeof(Resources.ExcerciseResources))]
	LSit = 127,
	[ExerciseDescription(nameof (Enums.ExcerciseName.VSit), typeof(Resources.ExcerciseResources))]
	VSit = 128,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SeatedLegRaise), typeof(Resources.ExcerciseResources))]
	SeatedLegRaise = 129,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellFrontRaise), typeof(Resources.ExcerciseResources))]
	DumbbellFrontRaise = 130,
	[ExerciseDescription(nameof (Enums.ExcerciseName.KettlebellTwoArmMilitaryPress), typeof(Resources.ExcerciseResources))]
	KettlebellTwoArmMilitaryPress = 131,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandShoulderPress), typeof(Resources.ExcerciseResources))]
	BandShoulderPress = 132,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandPullApart), typeof(Resources.ExcerciseResources))]
	BandPullApart = 133,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandLateralRaise), typeof(Resources.ExcerciseResources))]
	BandLateralRaise = 134,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellPalmRotationalBentOverRow), typeof(Resources.ExcerciseResources))]
	DumbbellPalmRotationalBentOverRow = 135,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandShrug), typeof(Resources.ExcerciseResources))]
	BandShrug = 136,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandOneArmTwistingSeatedRow), typeof(Resources.ExcerciseResources))]
	BandOneArmTwistingSeatedRow = 137,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandOneArmStandingLowRow), typeof(Resources.ExcerciseResources))]
	BandOneArmStandingLowRow = 138,
	[ExerciseDescription(nameof (Enums.ExcerciseName.PlateHyperextension), typeof(Resources.ExcerciseResources))]
	PlateHyperextension = 139,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellSeatedOneLegCalfRaise), typeof(Resources.ExcerciseResources))]
	DumbbellSeatedOneLegCalfRaise = 140,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BulgarianSplitSquat), typeof(Resources.ExcerciseResources))]
	BulgarianSplitSquat = 141,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellStraightLegDeadlift), typeof(Resources.ExcerciseResources))]
	BarbellStraightLegDeadlift = 142,
	[ExerciseDescription(nameof (Enums.ExcerciseName.KettlebellOneLeggedDeadlift), typeof(Resources.ExcerciseResources))]
	KettlebellOneLeggedDeadlift = 143,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellHipThrust), typeof(Resources.ExcerciseResources))]
	BarbellHipThrust = 144,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandSquat), typeof(Resources.ExcerciseResources))]
	BandSquat = 145,
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverSeatedHipAbduction), typeof(Resources.ExcerciseResources))]
	LeverSeatedHipAbduction = 146,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellStiffLegGoodMorning), typeof(Resources.ExcerciseResources))]
	BarbellStiffLegGoodMorning = 147,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellSingleLegSplitSquat), typeof(Resources.ExcerciseResources))]
	BarbellSingleLegSplitSquat = 148,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellSnatch), typeof(Resources.ExcerciseResources))]
	BarbellSnatch = 149,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BattlingRopes), typeof(Resources.ExcerciseResources))]
	BattlingRopes = 150,
	/// <summary>
	/// "JumpingonBox" keeps its lowercase "on" in the key. Enum.Parse is case-sensitive unless its
	/// ignoreCase overload is used, so "JumpingOnBox" would not parse to 151.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.JumpingonBox), typeof(Resources.ExcerciseResources))]
	JumpingonBox = 151,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableOverheadCurl), typeof(Resources.ExcerciseResources))]
	CableOverheadCurl = 152,
	/// <summary>
	/// Long identifiers are passed whole. The key for 153 is the full string
	/// "DumbbellSingleSpiderCurlwithChestSupport", with no shortening.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellSingleSpiderCurlwithChestSupport), typeof(Resources.ExcerciseResources))]
	DumbbellSingleSpiderCurlwithChestSupport = 153,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SmithBenchPress), typeof(Resources.ExcerciseResources))]
	SmithBenchPress = 154,
	[ExerciseDescription(nameof (Enums.ExcerciseName.ChestDip), typeof(Resources.ExcerciseResources))]
	ChestDip = 155,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SmithHipRaise), typeof(Resources.ExcerciseResources))]
	SmithHipRaise = 156,
	[ExerciseDescription(nameof (Enums.ExcerciseName.RussianTwist), typeof(Resources.ExcerciseResources))]
	RussianTwist = 157,
	[ExerciseDescription(nameof (Enums.ExcerciseName.LeverStandingCalfRaise), typeof(Resources.ExcerciseResources))]
	LeverStandingCalfRaise = 158,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SmithCalfRaise), typeof(Resources.ExcerciseResources))]
	SmithCalfRaise = 159,
	[ExerciseDescription(nameof (Enums.ExcerciseName.Rowing), typeof(Resources.ExcerciseResources))]
	Rowing = 160,
	[ExerciseDescription(nameof (Enums.ExcerciseName.JumpingRope), typeof(Resources.ExcerciseResources))]
	JumpingRope = 161,
	[ExerciseDescription(nameof (Enums.ExcerciseName.FacePull), typeof(Resources.ExcerciseResources))]
	FacePull = 162,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellRearLateralRaise), typeof(Resources.ExcerciseResources))]
	DumbbellRearLateralRaise = 163,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SmithShoulderPress), typeof(Resources.ExcerciseResources))]
	SmithShoulderPress = 164,
	[ExerciseDescription(nameof (Enums.ExcerciseName.ResistanceBandSeatedShoulderPress), typeof(Resources.ExcerciseResources))]
	ResistanceBandSeatedShoulderPress = 165,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableBentOverOneArmLateralRaise), typeof(Resources.ExcerciseResources))]
	CableBentOverOneArmLateralRaise = 166,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BarbellGluteBridge), typeof(Resources.ExcerciseResources))]
	BarbellGluteBridge = 167,
	[ExerciseDescription(nameof (Enums.ExcerciseName.KettlebellGobletSquat), typeof(Resources.ExcerciseResources))]
	KettlebellGobletSquat = 168,
	[ExerciseDescription(nameof (Enums.ExcerciseName.ResistanceBandBentLegKickbackKneeling), typeof(Resources.ExcerciseResources))]
	ResistanceBandBentLegKickbackKneeling = 169,
	[ExerciseDescription(nameof (Enums.ExcerciseName.ResistanceBandPushUp), typeof(Resources.ExcerciseResources))]
	ResistanceBandPushUp = 170,
	[ExerciseDescription(nameof (Enums.ExcerciseName.PikePushUp), typeof(Resources.ExcerciseResources))]
	PikePushUp = 171,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DumbbellPulloverHipExtensionOnBall), typeof(Resources.ExcerciseResources))]
	DumbbellPulloverHipExtensionOnBall = 172,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableLowChestFly), typeof(Resources.ExcerciseResources))]
	CableLowChestFly = 173,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableStandingChestFly), typeof(Resources.ExcerciseResources))]
	CableStandingChestFly = 174,
	[ExerciseDescription(nameof (Enums.ExcerciseName.FloorFlyWithBarbell), typeof(Resources.ExcerciseResources))]
	FloorFlyWithBarbell = 175,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SuspendedPushUp), typeof(Resources.ExcerciseResources))]
	SuspendedPushUp = 176,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SmithInclineShoulderRaises), typeof(Resources.ExcerciseResources))]
	SmithInclineShoulderRaises = 177,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableCrossOverLateralPulldown), typeof(Resources.ExcerciseResources))]
	CableCrossOverLateralPulldown = 178,
	[ExerciseDescription(nameof (Enums.ExcerciseName.CableLateralPulldown), typeof(Resources.ExcerciseResources))]
	CableLateralPulldown = 179,
	[ExerciseDescription(nameof (Enums.ExcerciseName.BandStraightLegDeadlift), typeof(Resources.ExcerciseResources))]
	BandStraightLegDeadlift = 180,
	[ExerciseDescription(nameof (Enums.ExcerciseName.MuscleUp), typeof(Resources.ExcerciseResources))]
	MuscleUp = 181,
	[ExerciseDescription(nameof (Enums.ExcerciseName.ResistanceBandBentOverNeutralGripRow), typeof(Resources.ExcerciseResources))]
	ResistanceBandBentOverNeutralGripRow = 182,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DeadBug), typeof(Resources.ExcerciseResources))]
	DeadBug = 183,
	[ExerciseDescription(nameof (Enums.ExcerciseName.SidePlank), typeof(Resources.ExcerciseResources))]
	SidePlank = 184,
	[ExerciseDescription(nameof (Enums.ExcerciseName.HollowHold), typeof(Resources.ExcerciseResources))]
	HollowHold = 185,
	[ExerciseDescription(nameof (Enums.ExcerciseName.DiamondPushUp), typeof(Resources.ExcerciseResources))]
	DiamondPushUp = 186,
	/// <summary>
	/// The list ends at WallSit with 188, so the next free value is 189. If a new member reused an
	/// existing number, both names would compare equal, and ToString for that number could return
	/// either name.
	/// </summary>
	[ExerciseDescription(nameof (Enums.ExcerciseName.HandstandPushUp), typeof(Resources.ExcerciseResources))]
	HandstandPushUp = 187,
	[ExerciseDescription(nameof (Enums.ExcerciseName.WallSit), typeof(Resources.ExcerciseResources))]
	WallSit = 188,
}
