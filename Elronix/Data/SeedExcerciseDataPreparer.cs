/*
 * Builds the seed catalogue of Excercise objects for the data layer. One method per ExcerciseType
 * returns a new List<Excercise> for that group. Each entry pairs an ExcerciseName with an exercise
 * image file name and an icon file name, followed by zero to five positional booleans. Three
 * further methods return smaller mixed-type lists, and each of their entries repeats the name,
 * type and file names of an entry built by one of the per-type methods. No state is kept between
 * calls and every call constructs new objects, so the methods can be called in any order and any
 * number of times.
 */
using Elronix.Domain;
using Elronix.Enums;
using System.Collections;
using System.Collections.Generic;

namespace Elronix.Data
{
    /// <summary>
    /// The class is static and has no fields, so it needs no setup call and nothing prepared here
    /// outlives the call that built it. The System.Collections import supports the two methods
    /// whose declared return type is the non-generic IEnumerable.
    /// </summary>
    public static class SeedExcerciseDataPreparer
    {
        /// <summary>
        /// Returns the chest catalogue in exactly the order written. Each constructor call passes
        /// the ExcerciseName, the type held in chest, the image file name, the icon file name, and
        /// then zero to five booleans. Calls that stop early leave the remaining values to the
        /// Excercise constructor. For example, Pushup passes all five flags
        /// (true,false,false,false,true), DumbbellBenchPress passes only (true,true), and
        /// SuspendedPushUp passes none. Two entries that look alike can therefore differ only
        /// through those defaults. The number in a file name identifies the asset, not the entry's
        /// position: the first entry uses excercise_chest_10.png.
        /// </summary>
        public static List<Excercise> PrepareChestExercises()
        {
            // Holding the type in one local puts every entry below on ExcerciseType.Chest, so
            // retyping the whole list means changing only this line.
            var chest = ExcerciseType.Chest;
            // The collection initializer calls Add once per entry in the written order, so callers
            // see this order; blank lines and the trailing comma inside the braces add nothing.
            // ChestDip reuses excercise_triceps_1.png and icon_triceps_1.png, the same files as
            // the TricepsDip entry, so replacing those assets changes both. File names switch from
            // the excercise_ prefix to exercise_ from asset 16 onward, and each string must match
            // its asset as spelled.
            return new List<Excercise>
            {
                // Bodyweight
                new Excercise(ExcerciseName.Pushup, chest, "excercise_chest_10.png", "icon_chest_10.png", true,false, false, false, true),
                new Excercise(ExcerciseName.InclinePushup, chest, "excercise_chest_3.png", "icon_chest_3.png", true, false, false, false),
                new Excercise(ExcerciseName.DeclinePushup, chest, "excercise_chest_5.png", "icon_chest_5.png", true, false, false, false),
                // Free weight
                new Excercise(ExcerciseName.BarbellBenchPress, chest, "excercise_chest_14.png", "icon_chest_14.png", true, true, false, false, true),
                new Excercise(ExcerciseName.DumbbellBenchPress, chest, "excercise_chest_8.png", "icon_chest_8.png", true, true),
                new Excercise(ExcerciseName.DumbbellChestFly, chest, "excercise_chest_9.png", "icon_chest_9.png", true, true),
                new Excercise(ExcerciseName.DeclineBarbellBenchPress, chest, "excercise_chest_7.png", "icon_chest_7.png", true, true),
                new Excercise(ExcerciseName.DeclineDumbbellBenchPress, chest, "excercise_chest_13.png", "icon_chest_13.png", true, true),
                new Excercise(ExcerciseName.DeclineDumbbellChestFly, chest, "excercise_chest_12.png", "icon_chest_12.png", true, true),
                new Excercise(ExcerciseName.InclineBarbellBenchPress, chest, "excercise_chest_6.png", "icon_chest_6.png", true, true),
                new Excercise(ExcerciseName.InclineDumbbellBenchPress, chest, "excercise_chest_15.png", "icon_chest_15.png", true, true),
                new Excercise(ExcerciseName.InclineDumbbellChestFly, chest, "excercise_chest_4.png", "icon_chest_4.png", true, true),
                new Excercise(ExcerciseName.MachineChestFly, chest, "excercise_chest_2.png", "icon_chest_2.png", true, true),
                new Excercise(ExcerciseName.LeverChestPress, chest, "excercise_chest_1.png", "icon_chest_1.png", true, true),
                new Excercise(ExcerciseName.DeclineBarbellPullover, chest, "excercise_chest_11.png", "icon_chest_11.png", true, true),
                new Excercise(ExcerciseName.CableMiddleFly, chest, "exercise_chest_16.png", "icon_chest_16.png", true, true),
                new Excercise(ExcerciseName.DumbbellPullover, chest, "exercise_chest_17.png", "icon_chest_17.png", true, true),
                new Excercise(ExcerciseName.DeepPushUp, chest, "exercise_chest_18.png", "icon_chest_18.png", true,false,false,false,false),
                new Excercise(ExcerciseName.CableStandingChestPress, chest, "exercise_chest_19.png", "icon_chest_19.png", true, true),
                new Excercise(ExcerciseName.SmithBenchPress, chest, "exercise_chest_20.png", "icon_chest_20.png", true, true),
                new Excercise(ExcerciseName.ChestDip, chest, "excercise_triceps_1.png", "icon_triceps_1.png", true, true),
                new Excercise(ExcerciseName.ResistanceBandPushUp, chest, "exercise_chest_22.png", "icon_chest_22.png", true, true),
                new Excercise(ExcerciseName.PikePushUp, chest, "exercise_chest_23.png", "icon_chest_23.png",true,false,false,false,false),
                new Excercise(ExcerciseName.DumbbellPulloverHipExtensionOnBall, chest, "exercise_chest_24.png", "icon_chest_24.png", true, true),
                new Excercise(ExcerciseName.CableLowChestFly, chest, "exercise_chest_25.png", "icon_chest_25.png", true, true),
                new Excercise(ExcerciseName.CableStandingChestFly, chest, "exercise_chest_26.png", "icon_chest_26.png", true, true),
                new Excercise(ExcerciseName.FloorFlyWithBarbell, chest, "exercise_chest_27.png", "icon_chest_27.png", true),
                new Excercise(ExcerciseName.SuspendedPushUp, chest, "exercise_chest_28.png", "icon_chest_28.png"),
                new Excercise(ExcerciseName.SmithInclineShoulderRaises, chest, "exercise_chest_29.png", "icon_chest_29.png", true, true),


            };
        }

        /// <summary>
        /// Returns the back catalogue in the written order. Several entries pass no booleans at
        /// all, such as Pullup, HammerGripPullup, MuscleUp and the band rows. Chinup passes five
        /// flags (true,false,false,false,true) and Deadlift passes (true,true,false,false,true);
        /// these are the only entries in this list whose fifth flag is set. Entries that pass
        /// (true,true) leave the last three flags to the constructor. Assets 1 to 25 use the
        /// excercise_ prefix and assets 26 to 35 use exercise_.
        /// </summary>
        public static List<Excercise> PrepareBackExercises()
        {
            // Every entry below takes its type from this local, ExcerciseType.Back.
            var back = ExcerciseType.Back;
            // Bodyweight and free-weight entries sit in one list; the existing section comments
            // group them only visually and have no effect on the result.
            return new List<Excercise>
            {
                // Bodyweight
                new Excercise(ExcerciseName.Pullup, back, "excercise_back_20.png", "icon_back_20.png"),
                new Excercise(ExcerciseName.Chinup, back, "excercise_back_16.png", "icon_back_16.png",true,false,false,false,true),
                new Excercise(ExcerciseName.HammerGripPullup, back, "excercise_back_4.png", "icon_back_4.png"),
                new Excercise(ExcerciseName.WidePullup, back, "excercise_back_3.png", "icon_back_3.png"),
                new Excercise(ExcerciseName.AssistedPullup, back, "excercise_back_25.png", "icon_back_25.png", true, true),
                new Excercise(ExcerciseName.AssistedChinup, back, "excercise_back_19.png", "icon_back_19.png", true, true),
                new Excercise(ExcerciseName.ReverseChinup, back, "excercise_back_2.png", "icon_back_2.png"),

                //Free weight
                new Excercise(ExcerciseName.BarbellBentOverRow, back, "excercise_back_5.png", "icon_back_5.png", true, true),
                new Excercise(ExcerciseName.ReverseBarbellBentOverRow, back, "excercise_back_10.png", "icon_back_10.png", true, true),
                new Excercise(ExcerciseName.BarbellInclineRow, back, "excercise_back_24.png", "icon_back_24.png", true, true),
                new Excercise(ExcerciseName.BarbellOneArmBentOverRow, back, "excercise_back_23.png", "icon_back_23.png", true, true),
                new Excercise(ExcerciseName.DumbbellBentOverRow, back, "excercise_back_7.png", "icon_back_7.png", true, true),
                new Excercise(ExcerciseName.DumbbellBentOverBenchRow, back, "excercise_back_8.png", "icon_back_8.png", true, true),
                new Excercise(ExcerciseName.SmithBentRow, back, "excercise_back_15.png", "icon_back_15.png", true, true),
                new Excercise(ExcerciseName.Deadlift, back, "excercise_back_11.png", "icon_back_11.png", true, true,false,false,true),
                new Excercise(ExcerciseName.CablePulldownProLatBar, back, "excercise_back_9.png", "icon_back_9.png", true, true),
                new Excercise(ExcerciseName.LatPulldownBehindNeck, back, "excercise_back_17.png", "icon_back_17.png", true, true),
                new Excercise(ExcerciseName.LeverLateralWidePulldow, back, "excercise_back_13.png", "icon_back_13.png", true, true),
                new Excercise(ExcerciseName.CableStandingLatPushdown, back, "excercise_back_6.png", "icon_back_6.png", true, true),
                new Excercise(ExcerciseName.FullRangeOfMotionLatPulldown, back, "excercise_back_14.png", "icon_back_14.png", true, true),
                new Excercise(ExcerciseName.SeatedCableRow, back, "excercise_back_18.png", "icon_back_18.png", true, true),
                new Excercise(ExcerciseName.DumbbelShrug, back, "excercise_back_21.png", "icon_back_21.png", true, true),
                new Excercise(ExcerciseName.StandingBarbellShrug, back, "excercise_back_12.png", "icon_back_12.png", true, true),
                new Excercise(ExcerciseName.InclineDumbbellShrug, back, "excercise_back_22.png", "icon_back_22.png", true, true),
                new Excercise(ExcerciseName.DumbbellPalmRotationalBentOverRow, back, "exercise_back_26.png", "icon_back_26.png", true, true),
                new Excercise(ExcerciseName.BandShrug, back, "exercise_back_27.png", "icon_back_27.png"),
                new Excercise(ExcerciseName.BandOneArmTwistingSeatedRow, back, "exercise_back_28.png", "icon_back_28.png"),
                new Excercise(ExcerciseName.BandOneArmStandingLowRow, back, "exercise_back_29.png", "icon_back_29.png"),
                new Excercise(ExcerciseName.PlateHyperextension, back, "exercise_back_30.png", "icon_back_30.png", true, true),
                new Excercise(ExcerciseName.CableCrossOverLateralPulldown, back, "exercise_back_31.png", "icon_back_31.png",true,true),
                new Excercise(ExcerciseName.CableLateralPulldown, back, "exercise_back_32.png", "icon_back_32.png", true, true),
                new Excercise(ExcerciseName.BandStraightLegDeadlift, back, "exercise_back_33.png", "icon_back_33.png"),
                new Excercise(ExcerciseName.MuscleUp, back, "exercise_back_34.png", "icon_back_34.png"),
                new Excercise(ExcerciseName.ResistanceBandBentOverNeutralGripRow, back, "exercise_back_35.png", "icon_back_35.png"),
            };
        }

        /// <summary>
        /// Returns the six calf entries. StandingCalfRaise is the only one built without flags; the
        /// other five pass (true,true). Assets 1 to 3 use the excercise_ prefix and assets 4 to 6
        /// use exercise_, so the prefix cannot be inferred from the asset number alone.
        /// </summary>
        public static List<Excercise> PrepareCalfExercises()
        {
            // Fixes ExcerciseType.Calf for each entry below.
            var calf = ExcerciseType.Calf;
            // The list order here matches the asset numbers 1 to 6, unlike most other lists in
            // this class.
            return new List<Excercise>
            {
                // Bodyweight
                new Excercise(ExcerciseName.StandingCalfRaise, calf, "excercise_calf_1.png", "icon_calf_1.png"),
                new Excercise(ExcerciseName.SledCalfPressOnLegPress, calf, "excercise_calf_2.png", "icon_calf_2.png", true, true),
                new Excercise(ExcerciseName.LeverSeatedCalfRaise, calf, "excercise_calf_3.png", "icon_calf_3.png", true, true),
                new Excercise(ExcerciseName.DumbbellSeatedOneLegCalfRaise, calf, "exercise_calf_4.png", "icon_calf_4.png", true, true),
                new Excercise(ExcerciseName.LeverStandingCalfRaise, calf, "exercise_calf_5.png", "icon_calf_5.png", true, true),
                new Excercise(ExcerciseName.SmithCalfRaise, calf, "exercise_calf_6.png", "icon_calf_6.png", true, true),
            };
        }

        /// <summary>
        /// Returns the thigh catalogue. Squat is the only entry passing five flags, with the fifth
        /// set to true. OneLegSquat, BodyweightRearLunge, BandSquat and
        /// ResistanceBandBentLegKickbackKneeling pass no flags, and every other entry passes
        /// (true,true). Asset numbers do not follow list order: DumbbellSquat uses
        /// excercise_thigh_4.png, while the entry after it, BarbellSumoSquat, uses
        /// excercise_thigh_6.png. Assets 1 to 12 use the excercise_ prefix and assets 13 to 24 use
        /// exercise_.
        /// </summary>
        public static List<Excercise> PrepareThighExercises()
        {
            // Each entry below takes ExcerciseType.Thigh from this local.
            var thigh = ExcerciseType.Thigh;
            // New entries appended at the end appear last in the returned list; their asset
            // numbers do not need to be next in sequence.
            return new List<Excercise>
            {
                //Bodyweight
                new Excercise(ExcerciseName.Squat, thigh, "excercise_thigh_2.png", "icon_thigh_2.png", true, false, false, false, true),
                new Excercise(ExcerciseName.OneLegSquat, thigh, "excercise_thigh_1.png", "icon_thigh_1.png"),
                // Free Weights
                new Excercise(ExcerciseName.DumbbellSquat, thigh, "excercise_thigh_4.png", "icon_thigh_4.png", true, true),
                new Excercise(ExcerciseName.BarbellSumoSquat, thigh, "excercise_thigh_6.png", "icon_thigh_6.png", true, true),
                new Excercise(ExcerciseName.BarbellOlympicSquat, thigh, "excercise_thigh_5.png", "icon_thigh_5.png", true, true),
                new Excercise(ExcerciseName.BarbellZercherSquat, thigh, "excercise_thigh_11.png", "icon_thigh_11.png", true, true),
                new Excercise(ExcerciseName.StanceLegPress, thigh, "excercise_thigh_10.png", "icon_thigh_10.png", true, true),
                new Excercise(ExcerciseName.LeverLegExtension, thigh, "excercise_thigh_7.png", "icon_thigh_7.png", true, true),
                new Excercise(ExcerciseName.LeverLegExtensionPlateLoaded, thigh, "excercise_thigh_9.png", "icon_thigh_9.png", true, true),
                new Excercise(ExcerciseName.BodyweightRearLunge, thigh, "excercise_thigh_3.png", "icon_thigh_3.png"),
                new Excercise(ExcerciseName.DumbellRearLunge, thigh, "excercise_thigh_8.png", "icon_thigh_8.png", true, true),
                new Excercise(ExcerciseName.LeverLyingLegCurl, thigh, "excercise_thigh_12.png", "icon_thigh_12.png", true, true),
                new Excercise(ExcerciseName.BulgarianSplitSquat, thigh, "exercise_thigh_13.png", "icon_thigh_13.png", true, true),
                new Excercise(ExcerciseName.BarbellStraightLegDeadlift, thigh, "exercise_thigh_14.png", "icon_thigh_14.png", true, true),
                new Excercise(ExcerciseName.KettlebellOneLeggedDeadlift, thigh, "exercise_thigh_15.png", "icon_thigh_15.png", true, true),
                new Excercise(ExcerciseName.BarbellHipThrust, thigh, "exercise_thigh_16.png", "icon_thigh_16.png", true, true),
                new Excercise(ExcerciseName.BandSquat, thigh, "exercise_thigh_17.png", "icon_thigh_17.png"),
                new Excercise(ExcerciseName.LeverSeatedHipAbduction, thigh, "exercise_thigh_18.png", "icon_thigh_18.png", true, true),
                new Excercise(ExcerciseName.BarbellStiffLegGoodMorning, thigh, "exercise_thigh_19.png", "icon_thigh_19.png", true, true),
                new Excercise(ExcerciseName.BarbellSingleLegSplitSquat, thigh, "exercise_thigh_20.png", "icon_thigh_20.png", true, true),
                new Excercise(ExcerciseName.BarbellGluteBridge, thigh, "exercise_thigh_21.png", "icon_thigh_21.png", true, true),
                new Excercise(ExcerciseName.KettlebellGobletSquat, thigh, "exercise_thigh_22.png", "icon_thigh_22.png", true, true),
                new Excercise(ExcerciseName.ResistanceBandBentLegKickbackKneeling, thigh, "exercise_thigh_23.png", "icon_thigh_23.png"),
                new Excercise(ExcerciseName.WallSit, thigh, "exercise_thigh_24.png", "icon_thigh_24.png", true, true),

            };
        }

        /// <summary>
        /// Returns the triceps catalogue. CloseGripPullup, TricepsDip, BenchDipOnFloor, BodyUp,
        /// BandSideTricepsExtension and DiamondPushUp pass no flags, and the rest pass (true,true).
        /// TricepsDip's image and icon file names are shared with ChestDip in the chest list.
        /// Assets 1 to 14 use the excercise_ prefix and assets 15 to 17 use exercise_.
        /// </summary>
        public static List<Excercise> PrepareTricepsExercises()
        {
            // Each entry below takes ExcerciseType.Triceps from this local.
            var triceps = ExcerciseType.Triceps;
            // Unlike the chest and back lists, this initializer has no grouping comments; entries
            // are in neither asset-number nor alphabetical order.
            return new List<Excercise>
            {
                new Excercise(ExcerciseName.CloseGripPullup, triceps, "excercise_triceps_11.png", "icon_triceps_11.png"),
                new Excercise(ExcerciseName.TricepsDip, triceps, "excercise_triceps_1.png", "icon_triceps_1.png"),
                new Excercise(ExcerciseName.WeightedTricepsDip, triceps, "excercise_triceps_6.png", "icon_triceps_6.png", true, true),
                new Excercise(ExcerciseName.CableTricepsPushdown, triceps, "excercise_triceps_4.png", "icon_triceps_4.png", true, true),
                new Excercise(ExcerciseName.DumbbellStandingOneArmtricepsExtension, triceps, "excercise_triceps_2.png", "icon_triceps_2.png", true, true),
                new Excercise(ExcerciseName.BarbellSeatedTricepsExtension, triceps, "excercise_triceps_3.png", "icon_triceps_3.png", true, true),
                new Excercise(ExcerciseName.EZBarLyingCloseGripTricepsExtensionBehindHead, triceps, "excercise_triceps_7.png", "icon_triceps_7.png", true, true),
                new Excercise(ExcerciseName.DumbbellStandingTricepsExtension, triceps, "excercise_triceps_9.png", "icon_triceps_9.png", true, true),
                new Excercise(ExcerciseName.CableHighPulleyOverheadTricepExtension, triceps, "excercise_triceps_8.png", "icon_triceps_8.png", true, true),
                new Excercise(ExcerciseName.DumbbellKickback, triceps, "excercise_triceps_10.png", "icon_triceps_10.png", true, true),
                new Excercise(ExcerciseName.BarbellCloseGripBenchPress, triceps, "excercise_triceps_12.png", "icon_triceps_12.png", true, true),
                new Excercise(ExcerciseName.BarbellCloseReverseGripBenchPress, triceps, "excercise_triceps_5.png", "icon_triceps_5.png", true, true),
                new Excercise(ExcerciseName.BenchDipOnFloor, triceps, "excercise_triceps_13.png", "icon_triceps_13.png"),
                new Excercise(ExcerciseName.LeverSeatedDip, triceps, "excercise_triceps_14.png", "icon_triceps_14.png", true, true),
                new Excercise(ExcerciseName.BodyUp, triceps, "exercise_triceps_15.png", "icon_triceps_15.png"),
                new Excercise(ExcerciseName.BandSideTricepsExtension, triceps, "exercise_triceps_16.png", "icon_triceps_16.png"),
                new Excercise(ExcerciseName.DiamondPushUp, triceps, "exercise_triceps_17.png", "icon_triceps_17.png"),
            };
        }

        /// <summary>
        /// Returns the biceps catalogue. Every entry passes (true,true) except
        /// BandAlternatingBicepsCurl, which passes none. Asset 10 uses the exercise_ prefix, but
        /// assets 11 and 12 keep excercise_, so each file name has to be copied exactly rather than
        /// built from a pattern.
        /// </summary>
        public static List<Excercise> PrepareBicepsExercises()
        {
            // Each entry below takes ExcerciseType.Biceps from this local.
            var biceps = ExcerciseType.Biceps;
            // The leading and trailing blank lines inside the braces add no entries.
            return new List<Excercise>
            {

                new Excercise(ExcerciseName.CableCloseGripCurl, biceps, "excercise_biceps_6.png", "icon_biceps_6.png", true, true),
                new Excercise(ExcerciseName.BarbellSpiderCurl, biceps, "excercise_biceps_7.png", "icon_biceps_7.png", true, true),
                new Excercise(ExcerciseName.BarbellPreacherCurl, biceps, "excercise_biceps_2.png", "icon_biceps_2.png", true, true),
                new Excercise(ExcerciseName.DumbbellOneArmSeatedBicepsCurl, biceps, "excercise_biceps_1.png", "icon_biceps_1.png", true, true),
                new Excercise(ExcerciseName.DumbbellAlternatePreacherCurl, biceps, "excercise_biceps_5.png", "icon_biceps_5.png", true, true),
                new Excercise(ExcerciseName.BarbellStandingWideGripBicepsCurl, biceps, "excercise_biceps_3.png", "icon_biceps_3.png", true, true),
                new Excercise(ExcerciseName.DumbellStandingInnerBicepsCurl, biceps, "excercise_biceps_4.png", "icon_biceps_4.png", true, true),
                new Excercise(ExcerciseName.DumbbellConcentrationCurl, biceps, "excercise_biceps_8.png", "icon_biceps_8.png", true, true),
                new Excercise(ExcerciseName.LeverHammerGripPreacherCurl, biceps, "excercise_biceps_9.png", "icon_biceps_9.png", true, true),
                new Excercise(ExcerciseName.BandAlternatingBicepsCurl, biceps, "exercise_biceps_10.png", "icon_biceps_10.png"),
                new Excercise(ExcerciseName.CableOverheadCurl, biceps, "excercise_biceps_11.png", "icon_biceps_11.png", true, true),
                new Excercise(ExcerciseName.DumbbellSingleSpiderCurlwithChestSupport, biceps, "excercise_biceps_12.png", "icon_biceps_12.png", true, true),


            };
        }

        /// <summary>
        /// Returns the five forearm entries, all passing (true,true). The file names use the plural
        /// forearms while the type is Forearm. Assets 1 to 3 use the excercise_ prefix and assets 4
        /// and 5 use exercise_.
        /// </summary>
        public static List<Excercise> PrepareForearmExercises()
        {
            // Each entry below takes ExcerciseType.Forearm from this local.
            var forearm = ExcerciseType.Forearm;
            // List order follows asset numbers 1 to 5.
            return new List<Excercise>
            {
                new Excercise(ExcerciseName.BarbellReverseCurl, forearm, "excercise_forearms_1.png", "icon_forearms_1.png", true, true),
                new Excercise(ExcerciseName.BarbellReversWristCurl, forearm, "excercise_forearms_2.png", "icon_forearms_2.png", true, true),
                new Excercise(ExcerciseName.WeightedStandingCurl, forearm, "excercise_forearms_3.png", "icon_forearms_3.png", true, true),
                new Excercise(ExcerciseName.EZBarbellReverseGripCurl, forearm, "exercise_forearms_4.png", "icon_forearms_4.png", true, true),
                new Excercise(ExcerciseName.BarbellPalmsUpWristCurlOverABench, forearm, "exercise_forearms_5.png", "icon_forearms_5.png", true, true),
            };
        }

        /// <summary>
        /// Returns the abs catalogue, which has the widest spread of flag patterns in this class.
        /// WeightedPlank passes (false,true,false,true). Plank and LSit set only the fourth flag.
        /// SidePlank passes (true,false,false,true). Many bodyweight entries pass
        /// (true,false,false,false,false). VSit, SeatedLegRaise, DeadBug and HollowHold pass none.
        /// No entry in this list sets the fifth flag. The meaning of each flag is fixed by the
        /// Excercise constructor's parameter order, so check that order before copying a pattern
        /// from one entry to another.
        /// </summary>
        public static List<Excercise> PrepareAbsExercises()
        {
            // Each entry below takes ExcerciseType.Abs from this local.
            var abs = ExcerciseType.Abs;
            // Section comments inside this initializer alternate between groups, and two of them
            // repeat the same heading; they do not affect the order or content of the list.
            return new List<Excercise>
            {
                //Bodyweight
                new Excercise(ExcerciseName.WeightedPlank, abs, "excercise_abs_7.png", "icon_abs_7.png",false,true,false,true),
                // Machine
                new Excercise(ExcerciseName.LeverSeatedLegRaiseCrunch, abs, "excercise_abs_4.png", "icon_abs_4.png", true, true),
                new Excercise(ExcerciseName.WeightedCrunchBehindHead, abs, "excercise_abs_1.png", "icon_abs_1.png", true, true),
                // Bodyweight
                new Excercise(ExcerciseName.CrunchFloor, abs, "excercise_abs_2.png", "icon_abs_2.png", true, false, false, false, false),
                new Excercise(ExcerciseName.ExtraDeclineSitup, abs, "excercise_abs_8.png", "icon_abs_8.png", true, false, false, false, false),
                new Excercise(ExcerciseName.InclineTwistingSitUp, abs, "excercise_abs_6.png", "icon_abs_6.png", true, false, false, false, false),
                new Excercise(ExcerciseName.DeclineBentLegReverseCrunch, abs, "excercise_abs_9.png", "icon_abs_9.png", true, false, false, false, false),
                new Excercise(ExcerciseName.HangingLegHipRaise, abs, "excercise_abs_3.png", "icon_abs_3.png", true, false, false, false, false),
                // Free weight
                new Excercise(ExcerciseName.BarbellStandingTwist, abs, "excercise_abs_5.png", "icon_abs_5.png", true, true, false, false, false),
                new Excercise(ExcerciseName.Degree45SideBend, abs, "excercise_abs_11.png", "icon_abs_11.png", true, false, false, false, false),
                new Excercise(ExcerciseName.ElbowToKnee, abs, "excercise_abs_10.png", "icon_abs_10.png", true, false, false, false, false),
                new Excercise(ExcerciseName.FullSitup, abs, "excercise_abs_12.png", "icon_abs_12.png", true, false, false, false, false),
                new Excercise(ExcerciseName.CableKneelingCrunch, abs, "excercise_abs_13.png", "icon_abs_13.png", true, true, false, false, false),
                new Excercise(ExcerciseName.Plank, abs, "excercise_abs_14.png", "icon_abs_14.png", false, false, false, true, false),
                new Excercise(ExcerciseName.CaptainsChairStraightLegRaise, abs, "excercise_abs_15.png", "icon_abs_15.png", true, false, false, false, false),
                new Excercise(ExcerciseName.FrontPlankWithTwist, abs, "exercise_abs_16.png", "icon_abs_16.png", true, false),
                new Excercise(ExcerciseName.StandingWheelRollout, abs, "exercise_abs_17.png", "icon_abs_17.png", true, false),
                new Excercise(ExcerciseName.LyingLegRaise, abs, "exercise_abs_18.png", "icon_abs_18.png", true, false),
                new Excercise(ExcerciseName.LSit, abs, "exercise_abs_19.png", "icon_abs_19.png", false, false, false, true),
                new Excercise(ExcerciseName.VSit, abs, "exercise_abs_20.png", "icon_abs_20.png"),
                new Excercise(ExcerciseName.SeatedLegRaise, abs, "exercise_abs_21.png", "icon_abs_21.png"),
                new Excercise(ExcerciseName.SmithHipRaise, abs, "exercise_abs_22.png", "icon_abs_22.png", true, true),
                new Excercise(ExcerciseName.RussianTwist, abs, "exercise_abs_23.png", "icon_abs_23.png", true, true),
                new Excercise(ExcerciseName.DeadBug, abs, "exercise_abs_24.png", "icon_abs_24.png"),
                new Excercise(ExcerciseName.SidePlank, abs, "exercise_abs_25.png", "icon_abs_25.png", true, false, false, true),
                new Excercise(ExcerciseName.HollowHold, abs, "exercise_abs_26.png", "icon_abs_26.png"),

            };
        }


        /// <summary>
        /// Returns the shoulders catalogue. StandingOverheadEZBarPress is the only entry passing
        /// five flags, with the fifth true. BandShoulderPress, BandPullApart, BandLateralRaise,
        /// ResistanceBandSeatedShoulderPress and HandstandPushUp pass none, and every other entry
        /// passes (true,true). Assets 1 to 16 use the excercise_ prefix and assets 17 to 27 use
        /// exercise_.
        /// </summary>
        public static List<Excercise> PrepareShouldersExercises()
        {
            // Each entry below takes ExcerciseType.Shoulders from this local.
            var shoulders = ExcerciseType.Shoulders;
            // The trailing blank lines before the closing brace add nothing to the list.
            return new List<Excercise>
            {
                new Excercise(ExcerciseName.StandingOverheadEZBarPress, shoulders, "excercise_shoulders_6.png", "icon_shoulders_6.png", true, true,false,false,true),
                new Excercise(ExcerciseName.StandingBehindNeckShoulderPress, shoulders, "excercise_shoulders_8.png", "icon_shoulders_8.png", true, true),
                new Excercise(ExcerciseName.SeatedBehindNeckShoulderPress, shoulders, "excercise_shoulders_1.png", "icon_shoulders_1.png", true, true),
                new Excercise(ExcerciseName.DumbellStandingOverheadShoulderPress, shoulders, "excercise_shoulders_11.png", "icon_shoulders_11.png", true, true),
                new Excercise(ExcerciseName.DumbellSeatedShoulderPress, shoulders, "excercise_shoulders_12.png", "icon_shoulders_12.png", true, true),
                new Excercise(ExcerciseName.DumbellSeatedOneArmShoulderPress, shoulders, "excercise_shoulders_5.png", "icon_shoulders_5.png", true, true),
                new Excercise(ExcerciseName.DumbellArnoldPress, shoulders, "excercise_shoulders_2.png", "icon_shoulders_2.png", true, true),
                new Excercise(ExcerciseName.WeightedRoundArmShoulders, shoulders, "excercise_shoulders_7.png", "icon_shoulders_7.png", true, true),
                new Excercise(ExcerciseName.LeverSeatedReverseFly, shoulders, "excercise_shoulders_9.png", "icon_shoulders_9.png", true, true),
                new Excercise(ExcerciseName.CableOneArmLateralRaise, shoulders, "excercise_shoulders_13.png", "icon_shoulders_13.png", true, true),
                new Excercise(ExcerciseName.DumbbellLateralRaise, shoulders, "excercise_shoulders_14.png", "icon_shoulders_14.png", true, true),
                new Excercise(ExcerciseName.DumbbellStandingAlternateRaise, shoulders, "excercise_shoulders_15.png", "icon_shoulders_15.png", true, true),
                new Excercise(ExcerciseName.BarbellFrontRaise, shoulders, "excercise_shoulders_3.png", "icon_shoulders_3.png", true, true),
                new Excercise(ExcerciseName.DumbbellUprightRow, shoulders, "excercise_shoulders_10.png", "icon_shoulders_10.png", true, true),
                new Excercise(ExcerciseName.BarbellUprightRow, shoulders, "excercise_shoulders_4.png", "icon_shoulders_4.png", true, true),
                new Excercise(ExcerciseName.DumbbellSeatedBentArmLateralRaise, shoulders, "excercise_shoulders_16.png", "icon_shoulders_16.png", true, true),
                new Excercise(ExcerciseName.DumbbellFrontRaise, shoulders, "exercise_shoulders_17.png", "icon_shoulders_17.png", true, true),
                new Excercise(ExcerciseName.KettlebellTwoArmMilitaryPress, shoulders, "exercise_shoulders_18.png", "icon_shoulders_18.png", true, true),
                new Excercise(ExcerciseName.BandShoulderPress, shoulders, "exercise_shoulders_19.png", "icon_shoulders_19.png"),
                new Excercise(ExcerciseName.BandPullApart, shoulders, "exercise_shoulders_20.png", "icon_shoulders_20.png"),
                new Excercise(ExcerciseName.BandLateralRaise, shoulders, "exercise_shoulders_21.png", "icon_shoulders_21.png"),
                new Excercise(ExcerciseName.FacePull, shoulders, "exercise_shoulders_22.png", "icon_shoulders_22.png", true, true),
                new Excercise(ExcerciseName.DumbbellRearLateralRaise, shoulders, "exercise_shoulders_23.png", "icon_shoulders_23.png", true, true),
                new Excercise(ExcerciseName.SmithShoulderPress, shoulders, "exercise_shoulders_24.png", "icon_shoulders_24.png", true, true),
                new Excercise(ExcerciseName.ResistanceBandSeatedShoulderPress, shoulders, "exercise_shoulders_25.png", "icon_shoulders_25.png"),
                new Excercise(ExcerciseName.CableBentOverOneArmLateralRaise, shoulders, "exercise_shoulders_26.png", "icon_shoulders_26.png", true, true),
                new Excercise(ExcerciseName.HandstandPushUp, shoulders, "exercise_shoulders_27.png", "icon_shoulders_27.png"),



            };
        }

        /// <summary>
        /// Returns the five cardio entries. None of them sets the first two flags, and every one
        /// sets the fourth. Rowing alone also sets the third flag, passing (false,false,true,true).
        /// The stationary bike, running and stepper use assets 2, 3 and 1 in that order.
        /// </summary>
        public static List<Excercise> PrepareCardioExercises()
        {
            // The local is named abs but holds ExcerciseType.Cardio, so every entry in this list
            // is typed Cardio.
            var abs = ExcerciseType.Cardio;
            // Cardio entries keep the excercise_ prefix throughout, including the higher-numbered
            // assets 5 and 6.
            return new List<Excercise>
            {

                new Excercise(ExcerciseName.StationaryBike, abs, "excercise_cardio_2.png", "icon_cardio_2.png",false,false,false,true),
                new Excercise(ExcerciseName.Running, abs, "excercise_cardio_3.png", "icon_cardio_3.png", false, false, false, true),
                new Excercise(ExcerciseName.Stepper, abs, "excercise_cardio_1.png", "icon_cardio_1.png", false, false, false, true),
                new Excercise(ExcerciseName.Rowing, abs, "excercise_cardio_5.png", "icon_cardio_5.png", false, false, true, true),
                new Excercise(ExcerciseName.JumpingRope, abs, "excercise_cardio_6.png", "icon_cardio_6.png", false, false, false, true),

            };
        }

        /// <summary>
        /// Returns the three entries whose type is ExcerciseType.All, used here as an ordinary type
        /// value. BarbellSnatch and JumpingonBox pass (true,true), and BattlingRopes passes the
        /// cardio-style pattern (false,false,false,true). All three use the exercise_all_ file
        /// names.
        /// </summary>
        public static List<Excercise> PrepareWholeBodyExercises()
        {
            // Every entry below is stored with ExcerciseType.All from this local.
            var all = ExcerciseType.All;
            // Asset numbers 1 to 3 follow list order.
            return new List<Excercise>
            {
                new Excercise(ExcerciseName.BarbellSnatch, all, "exercise_all_1.png", "icon_all_1.png", true, true),
                new Excercise(ExcerciseName.BattlingRopes, all, "exercise_all_2.png", "icon_all_2.png", false, false, false, true),
                new Excercise(ExcerciseName.JumpingonBox, all, "exercise_all_3.png", "icon_all_3.png", true, true),


            };
        }

        /// <summary>
        /// Builds one mixed-type List&lt;Excercise&gt; by appending entries group by group. Before
        /// each group exType is reassigned, and each Add picks up the value set most recently.
        /// Every exercise added here is also built, with the same name, type and file names, by one
        /// of the per-type methods above. The two objects are constructed separately, so an edit to
        /// one entry's arguments does not reach the other and has to be made in both places. No
        /// ExcerciseName added here appears in PrepareExercisesAddedInVersion2_1 or
        /// PrepareExercisesAddedInVersion2_3.
        /// </summary>
        public static List<Excercise> PrepareExercisesAddedInVersion2()
        {
            // The list starts empty and is filled only by the Add calls below, in the written
            // order.
            List<Excercise> excercises = new List<Excercise>();
            // exType is the only type variable in this method. An Add moved above its group's
            // reassignment would take the previous group's type without any error.
            var exType = ExcerciseType.All;
            // Built with the same arguments as BarbellSnatch in PrepareWholeBodyExercises, but as
            // a separate object.
            excercises.Add(new Excercise(ExcerciseName.BarbellSnatch, exType,"exercise_all_1.png", "icon_all_1.png", true, true));

            // exType stays Shoulders for the five Adds up to the switch to Abs:
            // DumbbellFrontRaise, KettlebellTwoArmMilitaryPress and three band exercises.
            exType = ExcerciseType.Shoulders;
            excercises.Add(new Excercise(ExcerciseName.DumbbellFrontRaise, exType, "exercise_shoulders_17.png", "icon_shoulders_17.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.KettlebellTwoArmMilitaryPress, exType, "exercise_shoulders_18.png", "icon_shoulders_18.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BandShoulderPress, exType, "exercise_shoulders_19.png", "icon_shoulders_19.png"));
            excercises.Add(new Excercise(ExcerciseName.BandPullApart, exType, "exercise_shoulders_20.png", "icon_shoulders_20.png"));
            excercises.Add(new Excercise(ExcerciseName.BandLateralRaise, exType, "exercise_shoulders_21.png", "icon_shoulders_21.png"));

            // The six Abs entries here match shoulder assets 17 to 21 in spirit only by being
            // contiguous: they are abs assets 16 to 21, the same range that switches to the
            // exercise_ prefix in PrepareAbsExercises.
            exType = ExcerciseType.Abs;
            excercises.Add(new Excercise(ExcerciseName.FrontPlankWithTwist, exType, "exercise_abs_16.png", "icon_abs_16.png", true, false));
            excercises.Add(new Excercise(ExcerciseName.StandingWheelRollout, exType, "exercise_abs_17.png", "icon_abs_17.png", true, false));
            excercises.Add(new Excercise(ExcerciseName.LyingLegRaise, exType, "exercise_abs_18.png", "icon_abs_18.png", true, false));
            excercises.Add(new Excercise(ExcerciseName.LSit, exType, "exercise_abs_19.png", "icon_abs_19.png", false, false,false,true));
            excercises.Add(new Excercise(ExcerciseName.VSit, exType, "exercise_abs_20.png", "icon_abs_20.png"));
            excercises.Add(new Excercise(ExcerciseName.SeatedLegRaise, exType, "exercise_abs_21.png", "icon_abs_21.png"));

            // Forearm assets 4 and 5, the two forearm entries with the exercise_ prefix.
            exType = ExcerciseType.Forearm;
            excercises.Add(new Excercise(ExcerciseName.EZBarbellReverseGripCurl, exType, "exercise_forearms_4.png", "icon_forearms_4.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BarbellPalmsUpWristCurlOverABench, exType, "exercise_forearms_5.png", "icon_forearms_5.png", true, true));

            // A single biceps entry, asset 10; the later biceps assets 11 and 12 come from
            // PrepareExercisesAddedInVersion2_1.
            exType = ExcerciseType.Biceps;
            excercises.Add(new Excercise(ExcerciseName.BandAlternatingBicepsCurl, exType, "exercise_biceps_10.png", "icon_biceps_10.png"));

            exType = ExcerciseType.Triceps;
            excercises.Add(new Excercise(ExcerciseName.BodyUp, exType, "exercise_triceps_15.png", "icon_triceps_15.png"));
            excercises.Add(new Excercise(ExcerciseName.BandSideTricepsExtension, exType, "exercise_triceps_16.png", "icon_triceps_16.png"));

            // Thigh assets 13 to 20 in order; assets 21 to 23 come from
            // PrepareExercisesAddedInVersion2_1 and asset 24 from
            // PrepareExercisesAddedInVersion2_3.
            exType = ExcerciseType.Thigh;
            excercises.Add(new Excercise(ExcerciseName.BulgarianSplitSquat, exType, "exercise_thigh_13.png", "icon_thigh_13.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BarbellStraightLegDeadlift, exType, "exercise_thigh_14.png", "icon_thigh_14.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.KettlebellOneLeggedDeadlift, exType, "exercise_thigh_15.png", "icon_thigh_15.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BarbellHipThrust, exType, "exercise_thigh_16.png", "icon_thigh_16.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BandSquat, exType, "exercise_thigh_17.png", "icon_thigh_17.png"));
            excercises.Add(new Excercise(ExcerciseName.LeverSeatedHipAbduction, exType, "exercise_thigh_18.png", "icon_thigh_18.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BarbellStiffLegGoodMorning, exType, "exercise_thigh_19.png", "icon_thigh_19.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BarbellSingleLegSplitSquat, exType, "exercise_thigh_20.png", "icon_thigh_20.png", true, true));

            // Calf asset 4 only; assets 5 and 6 come from PrepareExercisesAddedInVersion2_1.
            exType = ExcerciseType.Calf;
            excercises.Add(new Excercise(ExcerciseName.DumbbellSeatedOneLegCalfRaise, exType, "exercise_calf_4.png", "icon_calf_4.png", true, true));

            // Back assets 26 to 30, the first back entries with the exercise_ prefix; assets 31 to
            // 35 come from PrepareExercisesAddedInVersion2_3.
            exType = ExcerciseType.Back;
            excercises.Add(new Excercise(ExcerciseName.DumbbellPalmRotationalBentOverRow, exType, "exercise_back_26.png", "icon_back_26.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BandShrug, exType, "exercise_back_27.png", "icon_back_27.png"));
            excercises.Add(new Excercise(ExcerciseName.BandOneArmTwistingSeatedRow, exType, "exercise_back_28.png", "icon_back_28.png"));
            excercises.Add(new Excercise(ExcerciseName.BandOneArmStandingLowRow, exType, "exercise_back_29.png", "icon_back_29.png"));
            excercises.Add(new Excercise(ExcerciseName.PlateHyperextension, exType, "exercise_back_30.png", "icon_back_30.png", true, true));

            // Chest assets 16 to 19 close the method, so the chest group comes last in the
            // returned list.
            exType = ExcerciseType.Chest;
            excercises.Add(new Excercise(ExcerciseName.CableMiddleFly, exType, "exercise_chest_16.png", "icon_chest_16.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.DumbbellPullover, exType, "exercise_chest_17.png", "icon_chest_17.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.DeepPushUp, exType, "exercise_chest_18.png", "icon_chest_18.png"));
            excercises.Add(new Excercise(ExcerciseName.CableStandingChestPress, exType, "exercise_chest_19.png", "icon_chest_19.png", true, true));

            // Returns the list object itself, declared as List<Excercise>, whereas the next two
            // methods declare only IEnumerable.
            return excercises;
        }

        /// <summary>
        /// Follows the same append-and-reassign pattern as PrepareExercisesAddedInVersion2, with
        /// two differences. It is internal, so only code in the same assembly can call it. Its
        /// declared return type is the non-generic System.Collections.IEnumerable. The object
        /// returned is still a List&lt;Excercise&gt;, but callers see each element as object and
        /// must cast it, for example with a foreach variable typed Excercise or with LINQ's
        /// Cast&lt;Excercise&gt;(). Each entry repeats the name, type and file names of an entry in
        /// a per-type method.
        /// </summary>
        internal static IEnumerable PrepareExercisesAddedInVersion2_1()
        {
            // Starts empty; the Adds below fill it in written order.
            List<Excercise> excercises = new List<Excercise>();
            // As in the other added-entry methods, each group's Adds must stay after the
            // reassignment that sets their type.
            var exType = ExcerciseType.All;
            // BattlingRopes passes the same (false,false,false,true) pattern here as in
            // PrepareWholeBodyExercises.
            excercises.Add(new Excercise(ExcerciseName.BattlingRopes, exType, "exercise_all_2.png", "icon_all_2.png", false,false,false,true));
            excercises.Add(new Excercise(ExcerciseName.JumpingonBox, exType, "exercise_all_3.png", "icon_all_3.png", true, true));

            exType = ExcerciseType.Biceps;
            // The two biceps entries here keep the excercise_ prefix for assets 11 and 12,
            // matching PrepareBicepsExercises.
            excercises.Add(new Excercise(ExcerciseName.CableOverheadCurl, exType, "excercise_biceps_11.png", "icon_biceps_11.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.DumbbellSingleSpiderCurlwithChestSupport, exType, "excercise_biceps_12.png", "icon_biceps_12.png", true, true));

            exType = ExcerciseType.Chest;
            excercises.Add(new Excercise(ExcerciseName.SmithBenchPress, exType, "exercise_chest_20.png", "icon_chest_20.png", true, true));
            // ChestDip is typed Chest but points at the triceps asset files, exactly as in
            // PrepareChestExercises.
            excercises.Add(new Excercise(ExcerciseName.ChestDip, exType, "excercise_triceps_1.png", "icon_triceps_1.png", true, true));

            exType = ExcerciseType.Abs;
            excercises.Add(new Excercise(ExcerciseName.SmithHipRaise, exType, "exercise_abs_22.png", "icon_abs_22.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.RussianTwist, exType, "exercise_abs_23.png", "icon_abs_23.png", true, true));

            // Calf assets 5 and 6, completing the calf range together with asset 4 from
            // PrepareExercisesAddedInVersion2.
            exType = ExcerciseType.Calf;
            excercises.Add(new Excercise(ExcerciseName.LeverStandingCalfRaise, exType, "exercise_calf_5.png", "icon_calf_5.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.SmithCalfRaise, exType, "exercise_calf_6.png", "icon_calf_6.png", true, true));

            // Rowing keeps its distinct (false,false,true,true) flags, and both cardio entries
            // keep the excercise_ prefix.
            exType = ExcerciseType.Cardio;
            excercises.Add(new Excercise(ExcerciseName.Rowing, exType, "excercise_cardio_5.png", "icon_cardio_5.png", false, false, true, true));
            excercises.Add(new Excercise(ExcerciseName.JumpingRope, exType, "excercise_cardio_6.png", "icon_cardio_6.png", false, false, false, true));

            // Shoulder assets 22 to 26; ResistanceBandSeatedShoulderPress is the one entry in this
            // group built without flags.
            exType = ExcerciseType.Shoulders;
            excercises.Add(new Excercise(ExcerciseName.FacePull, exType, "exercise_shoulders_22.png", "icon_shoulders_22.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.DumbbellRearLateralRaise, exType, "exercise_shoulders_23.png", "icon_shoulders_23.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.SmithShoulderPress, exType, "exercise_shoulders_24.png", "icon_shoulders_24.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.ResistanceBandSeatedShoulderPress, exType, "exercise_shoulders_25.png", "icon_shoulders_25.png"));
            excercises.Add(new Excercise(ExcerciseName.CableBentOverOneArmLateralRaise, exType, "exercise_shoulders_26.png", "icon_shoulders_26.png", true, true));


            // Thigh assets 21 to 23; the kickback entry passes no flags, matching
            // PrepareThighExercises.
            exType = ExcerciseType.Thigh;
            excercises.Add(new Excercise(ExcerciseName.BarbellGluteBridge, exType, "exercise_thigh_21.png", "icon_thigh_21.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.KettlebellGobletSquat, exType, "exercise_thigh_22.png", "icon_thigh_22.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.ResistanceBandBentLegKickbackKneeling, exType, "exercise_thigh_23.png", "icon_thigh_23.png"));


            // The List<Excercise> is returned through the IEnumerable return type, so callers lose
            // the element type unless they cast.
            return excercises;
        }
        /// <summary>
        /// Internal like PrepareExercisesAddedInVersion2_1 and declared as the non-generic
        /// IEnumerable, so callers must cast each element to Excercise. It appends chest, abs,
        /// shoulders, thigh, triceps and back entries in that group order. Each entry repeats the
        /// name, type and file names of an entry built by a per-type method. Those two objects are
        /// constructed independently, so changing arguments in one place leaves the other
        /// unchanged.
        /// </summary>
        internal static IEnumerable PrepareExercisesAddedInVersion2_3()
        {
            // Starts empty and is filled by the Adds below in written order.
            List<Excercise> excercises = new List<Excercise>();
            // The chest group comes first here, covering assets 22 to 29.
            var exType = ExcerciseType.Chest;
            excercises.Add(new Excercise(ExcerciseName.ResistanceBandPushUp, exType, "exercise_chest_22.png", "icon_chest_22.png", true, true));
            // PikePushUp passes two flags (true,false) here; any later flags come from the
            // constructor's defaults.
            excercises.Add(new Excercise(ExcerciseName.PikePushUp, exType, "exercise_chest_23.png", "icon_chest_23.png", true, false));
            excercises.Add(new Excercise(ExcerciseName.DumbbellPulloverHipExtensionOnBall, exType, "exercise_chest_24.png", "icon_chest_24.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.CableLowChestFly, exType, "exercise_chest_25.png", "icon_chest_25.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.CableStandingChestFly, exType, "exercise_chest_26.png", "icon_chest_26.png", true, true));
            // FloorFlyWithBarbell and SuspendedPushUp are added with no flags, so every flag comes
            // from the constructor.
            excercises.Add(new Excercise(ExcerciseName.FloorFlyWithBarbell, exType, "exercise_chest_27.png", "icon_chest_27.png"));
            excercises.Add(new Excercise(ExcerciseName.SuspendedPushUp, exType, "exercise_chest_28.png", "icon_chest_28.png"));
            excercises.Add(new Excercise(ExcerciseName.SmithInclineShoulderRaises, exType, "exercise_chest_29.png", "icon_chest_29.png", true, true));

            // Abs assets 24 to 26; SidePlank passes (true,false,false,true) and the other two pass
            // no flags.
            exType = ExcerciseType.Abs;
            excercises.Add(new Excercise(ExcerciseName.DeadBug, exType, "exercise_abs_24.png", "icon_abs_24.png"));
            excercises.Add(new Excercise(ExcerciseName.SidePlank, exType, "exercise_abs_25.png", "icon_abs_25.png", true, false, false,true));
            excercises.Add(new Excercise(ExcerciseName.HollowHold, exType, "exercise_abs_26.png", "icon_abs_26.png"));

            // A single shoulders entry, HandstandPushUp, with no flags.
            exType = ExcerciseType.Shoulders;
            excercises.Add(new Excercise(ExcerciseName.HandstandPushUp, exType, "exercise_shoulders_27.png", "icon_shoulders_27.png"));

            exType = ExcerciseType.Thigh;
            // WallSit passes (true,true), as it does in PrepareThighExercises.
            excercises.Add(new Excercise(ExcerciseName.WallSit, exType, "exercise_thigh_24.png", "icon_thigh_24.png", true, true));


            // DiamondPushUp, triceps asset 17, is built without flags.
            exType = ExcerciseType.Triceps;
            excercises.Add(new Excercise(ExcerciseName.DiamondPushUp, exType, "exercise_triceps_17.png", "icon_triceps_17.png"));


            // Back assets 31 to 35; the cable pulldowns pass (true,true) and the band deadlift,
            // MuscleUp and band row pass none.
            exType = ExcerciseType.Back;
            excercises.Add(new Excercise(ExcerciseName.CableCrossOverLateralPulldown, exType, "exercise_back_31.png", "icon_back_31.png",true,true));
            excercises.Add(new Excercise(ExcerciseName.CableLateralPulldown, exType, "exercise_back_32.png", "icon_back_32.png", true, true));
            excercises.Add(new Excercise(ExcerciseName.BandStraightLegDeadlift, exType, "exercise_back_33.png", "icon_back_33.png"));
            excercises.Add(new Excercise(ExcerciseName.MuscleUp, exType, "exercise_back_34.png", "icon_back_34.png"));
            excercises.Add(new Excercise(ExcerciseName.ResistanceBandBentOverNeutralGripRow, exType, "exercise_back_35.png", "icon_back_35.png"));

           
            // Returns the List<Excercise> as IEnumerable, the same pattern as
            // PrepareExercisesAddedInVersion2_1.
            return excercises;
        }


    }
}
