/*
 * Builds a fixed catalogue of prepared workout routines from constants and from the caller's
 * exercise and body-part lists. Each internal factory method fills a new Rutine's descriptive
 * fields with constant values. It then turns hard-coded lists of repetition counts into
 * WorkoutExcercise entries through the private repetition helper, which makes one Series per set;
 * two entries use the time-based helper instead. Exercises are linked only by Id, found by name in
 * the caller's list, so those items must already carry the Ids that should be stored. Split
 * routines also attach extra BodyPart objects found by ExcerciseType, and every call allocates
 * fresh routines, lists and series with no state kept between calls.
 */
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Resources;
using System.Collections.Generic;
using System.Linq;

namespace Elronix.Data
{
    /// <summary>
    /// The class has no fields, so its methods do not depend on each other and can be called in any
    /// order or more than once, each call producing its own Rutine.
    /// </summary>
    public static class SeedRutineDataPreparer
    {
        /// <summary>
        /// Builds the beginner full-body routine: Level Beginner, goal Health, MainBodyPart set to
        /// ExcerciseType.All and no AdditionalBodyParts, so only the exercise list is needed. Its
        /// eight entries all go through the repetition helper, with set counts that mostly fall
        /// from set to set. For instance, {14, 12, 10} with 3 becomes three Series of 14, 12 and 10
        /// repeats, while {10, 8, 8, 6} with 4 gives four.
        /// </summary>
        internal static Rutine CreateFbwRutineForBeginners(List<Excercise> excercises)
        {
            // The Name here is a fixed English literal rather than a resource string. Each
            // exercise is found with FirstOrDefault on its ExcerciseName, which takes the first
            // match in list order when names repeat and returns the default when none matches. Id
            // is then read from that result without a check, so every name used must be present in
            // the list.
            return new Rutine
            {
                Name = "Full Body Workout for Beginners",
                Description = RutineDescription.FbwBeginner,
                RutineType = RutineType.Prepared,
                Level = Experience.Beginner,
                MainBodyPart = ExcerciseType.All,
                RutineGoal = Goal.Health,
                WorkoutExcercises = new List<WorkoutExcercise>
                {
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 12, 10 }, 3,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.BodyweightRearLunge).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 8, 8, 6 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellBentOverRow).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 12, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellChestFly).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 12, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellLateralRaise).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10 }, 2,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellStandingInnerBicepsCurl).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10 }, 2,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellOneArmSeatedBicepsCurl).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellCloseGripBenchPress).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 12, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.ElbowToKnee).Id)
                }
            };
        }



        /// <summary>
        /// Builds the first beginner split, aimed at Mass, with Chest as main part and Biceps and
        /// Abs as extra parts. It needs both lists: exercises for the seven entries and bodyParts
        /// for the extras. The entries run chest presses and flies first, then curls, then one side
        /// bend, in the order written, which is the order they take in WorkoutExcercises.
        /// </summary>
        internal static Rutine CreateSplit_1_RutineForBeginners(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // The Name is interpolated from resource properties when the method runs, giving text
            // of the form 'Split - ' followed by three part names joined by ' + '. Each extra part
            // is the first BodyPart whose ExcerciseType matches; if the list has none,
            // FirstOrDefault's default is added to AdditionalBodyParts instead of the entry being
            // dropped.
            return new Rutine
            {
                Name = $"Split - {AppResources.Chest} + {AppResources.Biceps} + {AppResources.ABS}",
                Description = RutineDescription.SplitMass,
                RutineType = RutineType.Prepared,
                Level = Experience.Beginner,
                MainBodyPart = ExcerciseType.Chest,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Biceps),
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Abs)
                },
                RutineGoal = Goal.Mass,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 8, 6 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.InclineDumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.InclineDumbbellChestFly).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellPreacherCurl).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellConcentrationCurl).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellStandingInnerBicepsCurl).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.Degree45SideBend).Id)
                }
            };
        }



        /// <summary>
        /// Builds the second beginner split: Back as main part, Triceps and Abs as extras, goal
        /// Mass, Level Beginner. Eight entries follow a back, then triceps, then abs order. The
        /// first, {10, 10, 10} with 3, becomes three equal sets of 10, and the deadlift's {12, 10,
        /// 8, 6} with 4 gives four falling sets.
        /// </summary>
        internal static Rutine CreateSplit_2_RutineForBeginners(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // It shares its Description value with the other beginner splits, so Name,
            // MainBodyPart and the extra parts are what distinguish it. Both extra parts come from
            // separate lookups in the same bodyParts list, so AdditionalBodyParts holds Triceps
            // then Abs regardless of their order in the input.
            return new Rutine
            {
                Name = $"Split - {AppResources.Back} + {AppResources.Triceps} + {AppResources.ABS}",
                Description = RutineDescription.SplitMass,
                RutineType = RutineType.Prepared,
                Level = Experience.Beginner,
                MainBodyPart = ExcerciseType.Back,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Triceps),
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Abs)
                },
                RutineGoal = Goal.Mass,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10 }, 3,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.AssistedPullup).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 8, 6 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.Deadlift).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBentOverRow).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.CablePulldownProLatBar).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellCloseGripBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.CableTricepsPushdown).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellSeatedTricepsExtension).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.ExtraDeclineSitup).Id)
                }
            };
        }



        /// <summary>
        /// Builds the third beginner split, for legs and shoulders: MainBodyPart is Thigh, and
        /// three extras are attached (Shoulders, Calf and Abs), while the Name lists only legs,
        /// shoulders and abs. Eight entries run squat, lunge, leg extension and calf raise, then
        /// three shoulder movements, then a hanging raise. The calf raise, {20, 20, 20, 20} with 4,
        /// makes four sets of 20.
        /// </summary>
        internal static Rutine CreateSplit_3_RutineForBeginners(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // The three body-part lookups each scan bodyParts from the start, and every exercise
            // entry scans the exercise list again. The cost of a call therefore grows with the
            // list lengths times the number of lookups written here.
            return new Rutine
            {
                Name = $"Split - {AppResources.Legs} + {AppResources.Shoulders} + {AppResources.ABS}",
                Description = RutineDescription.SplitMass,
                RutineType = RutineType.Prepared,
                Level = Experience.Beginner,
                MainBodyPart = ExcerciseType.Thigh,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Shoulders),
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Calf),
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Abs)
                },
                RutineGoal = Goal.Mass,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 8, 6 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellOlympicSquat).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellRearLunge).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverLegExtension).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 20, 20, 20, 20 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.StandingCalfRaise).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellLateralRaise).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.StandingBehindNeckShoulderPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellFrontRaise).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.HangingLegHipRaise).Id)
                }
            };
        }



        /// <summary>
        /// Builds the intermediate full-body routine: Level Intermediate, goal Health, MainBodyPart
        /// All and no extra parts, so it takes only the exercise list. Its eight entries are
        /// written one per line and use mostly equal sets. For example, {10, 10, 10, 10} with 4 for
        /// the sumo squat gives four sets of 10, and the routine ends with a hanging leg-hip raise
        /// at four sets of 15.
        /// </summary>
        internal static Rutine CreateFbwRutineForIntermediate(List<Excercise> excercises)
        {
            // Like the beginner and advanced full-body routines, the Name is a fixed English
            // string. Description comes from the FbwIntermediate value, keeping each full-body
            // level's text separate.
            return new Rutine
            {
                Name = "Full Body Workout",
                Description = RutineDescription.FbwIntermediate,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.All,
                RutineGoal = Goal.Health,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellSumoSquat).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBenchPress).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.Pullup).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellArnoldPress).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12 }, 3, excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellPreacherCurl).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10 }, 3, excercises.FirstOrDefault(e => e.Name == ExcerciseName.TricepsDip).Id),
                   
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10 }, 3, excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellStandingWideGripBicepsCurl).Id),
                   
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.HangingLegHipRaise).Id)
                }
            };
        }



        /// <summary>
        /// Builds the first intermediate mass split: Chest as main part, Triceps as the single
        /// extra, goal Mass. Its seven entries are four chest movements followed by three triceps
        /// movements, mostly at 8 repeats per set. {10, 10, 8, 8} with 4, used for the machine fly
        /// and the cable pushdown, drops from 10 to 8 halfway.
        /// </summary>
        internal static Rutine CreateMassSplit_1_RutineForIntermediate(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // Unlike the beginner splits there is no Abs entry in AdditionalBodyParts, matching a
            // Name built from only two resource strings. The bodyParts list still has to contain a
            // Triceps part for the single extra entry to be a real object rather than the default.
            return new Rutine
            {
                Name = $"Split - {AppResources.Chest} + {AppResources.Triceps}",
                Description = RutineDescription.SplitMass,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.Chest,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Triceps)
                },
                RutineGoal = Goal.Mass,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8, 8 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.InclineDumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.MachineChestFly).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DeclineBarbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.EZBarLyingCloseGripTricepsExtensionBehindHead).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 8, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.TricepsDip).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.CableTricepsPushdown).Id)

                }
            };
        }



        /// <summary>
        /// Builds the second intermediate mass split: Back as main part, Biceps as its only extra,
        /// goal Mass, Level Intermediate. Seven entries start with the deadlift at four sets of 8,
        /// then three more back movements and three curls. The seated cable row, {8, 8, 6} with 3,
        /// is the one entry that drops to 6.
        /// </summary>
        internal static Rutine CreateMassSplit_2_RutineForIntermediate(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // The advanced mass split for back and biceps produces the same Name text and
            // Description. The two routines therefore differ in Level and exercise content, not in
            // Name.
            return new Rutine
            {
                Name = $"Split - {AppResources.Back} + {AppResources.Biceps}",
                Description = RutineDescription.SplitMass,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.Back,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Biceps)
                },
                RutineGoal = Goal.Mass,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8, 8 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.Deadlift).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBentOverRow).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 6 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.SeatedCableRow).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.HammerGripPullup).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellStandingWideGripBicepsCurl).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellStandingInnerBicepsCurl).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellConcentrationCurl).Id)

                }
            };
        }



        /// <summary>
        /// Builds the third intermediate mass split: MainBodyPart Thigh, with Shoulders and Calf as
        /// extras, goal Mass. It has eight entries: squat, leg extension, leg curl and calf raise,
        /// then an overhead press and two raises. The last entry is a dumbbell shrug at {15, 15,
        /// 12, 12} with 4, which gives two sets of 15 and two of 12.
        /// </summary>
        internal static Rutine CreateMassSplit_3_RutineForIntermediate(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // Calf is attached as an extra part without appearing in the Name, which is built only
            // from the legs and shoulders resource strings. AdditionalBodyParts holds Shoulders
            // first, then Calf.
            return new Rutine
            {
                Name = $"Split - {AppResources.Legs} + {AppResources.Shoulders}",
                Description = RutineDescription.SplitMass,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.Thigh,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Shoulders),
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Calf)
                },
                RutineGoal = Goal.Mass,
                
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 6, 6 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellOlympicSquat).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverLegExtension).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 8, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverLyingLegCurl).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.StandingCalfRaise).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.StandingOverheadEZBarPress).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellLateralRaise).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellStandingAlternateRaise).Id),

                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbelShrug).Id)

                }
            };
        }



        /// <summary>
        /// Builds the first intermediate reduction split: Chest main, Biceps extra, goal Reduction
        /// and the SplitReduction description. Every entry uses equal sets of 12: six of them at
        /// four sets, and the closing cable close-grip curl at three, where {12, 12, 12} with 3
        /// gives three Series of 12.
        /// </summary>
        internal static Rutine CreateReductionSplit_1_RutineForIntermediate(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // The Name text matches the beginner chest split without its abs part. What sets this
            // routine apart in the data is Goal.Reduction together with Level Intermediate.
            return new Rutine
            {
                Name = $"Split - {AppResources.Chest} + {AppResources.Biceps}",
                Description = RutineDescription.SplitReduction,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.Chest,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Biceps)
                },
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DeclineDumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.InclineBarbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.MachineChestFly).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellStandingInnerBicepsCurl).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellPreacherCurl).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.CableCloseGripCurl).Id)

                }
            };
        }



        /// <summary>
        /// Builds the second intermediate reduction split: Back main, Triceps extra, goal
        /// Reduction. Seven entries: four movements at {12, 12, 10, 10} with 4, meaning two sets of
        /// 12 then two of 10. Three triceps movements follow at 10 repeats per set, the last with
        /// three sets instead of four.
        /// </summary>
        internal static Rutine CreateReductionSplit_2_RutineForIntermediate(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // The single Triceps lookup means AdditionalBodyParts has exactly one element here,
            // whether or not the lookup finds a match.
            return new Rutine
            {
                Name = $"Split - {AppResources.Back} + {AppResources.Triceps}",
                Description = RutineDescription.SplitReduction,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.Back,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Triceps)
                },
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.Pullup).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.LatPulldownBehindNeck).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBentOverBenchRow).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.StandingBarbellShrug).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.TricepsDip).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellSeatedTricepsExtension).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellKickback).Id)

                }
            };
        }



        /// <summary>
        /// Builds the third intermediate reduction split, the only routine here with Shoulders as
        /// MainBodyPart; Abs is its extra part. It has seven entries, all at four sets: an overhead
        /// press at 12, three raise or fly movements at 14, a barbell twist at 12, and two
        /// abdominal movements at 15 per set.
        /// </summary>
        internal static Rutine CreateReductionSplit_3_RutineForIntermediate(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // The Name is built from the shoulders and abs resource strings. The Abs BodyPart is
            // looked up by ExcerciseType.Abs, the same value the abs routines use as MainBodyPart.
            return new Rutine
            {
                Name = $"Split - {AppResources.Shoulders} + {AppResources.ABS}",
                Description = RutineDescription.SplitReduction,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.Shoulders,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Abs)
                },
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.StandingOverheadEZBarPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 14, 14, 14 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellLateralRaise).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 14, 14, 14 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellStandingAlternateRaise).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 14, 14, 14 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverSeatedReverseFly).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellStandingTwist).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.ExtraDeclineSitup).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.WeightedCrunchBehindHead).Id)

                }
            };
        }



        /// <summary>
        /// Builds the fourth intermediate reduction split, a legs-only day: MainBodyPart Thigh,
        /// Calf as extra, goal Reduction. It has five entries, fewer than any other split here, all
        /// at four sets. For example, the rear lunge {20, 20, 20, 20} with 4 gives four sets of 20,
        /// and the calf raise gives four sets of 15.
        /// </summary>
        internal static Rutine CreateReductionSplit_4_RutineForIntermediate(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // The Name uses a single resource string, so the text is 'Split - ' plus the legs name
            // with no ' + ' separator.
            return new Rutine
            {
                Name = $"Split - {AppResources.Legs}",
                Description = RutineDescription.SplitReduction,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.Thigh,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Calf)
                },
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellOlympicSquat).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.StanceLegPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 20, 20, 20, 20 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellRearLunge).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverLyingLegCurl).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.StandingCalfRaise).Id)

                }
            };
        }



        /// <summary>
        /// Builds the intermediate abs routine: MainBodyPart Abs, goal Reduction, no extra parts,
        /// and only the exercise list as input. Its five entries all pass the same repetition list
        /// and the same series amount to the helper, so they differ only in the exercise Id they
        /// point to.
        /// </summary>
        internal static Rutine CreateAbsRutine(List<Excercise> excercises)
        {
            // Name and Description are shared with the advanced abs routine built further down.
            // The two differ in Level (Intermediate here, Expert there) and in their entries.
            return new Rutine
            {
                Name = $"{AppResources.AbsWorkout}",
                Description = RutineDescription.AbsRoutine,
                RutineType = RutineType.Prepared,
                Level = Experience.Intermediate,
                MainBodyPart = ExcerciseType.Abs,
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10, 8 }, 3,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.CrunchFloor).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.InclineTwistingSitUp).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.Degree45SideBend).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.HangingLegHipRaise).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10, 8 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverSeatedLegRaiseCrunch).Id)

                }
            };
        }



        /// <summary>
        /// Builds the first advanced mass split: Level Expert, Chest main, Shoulders extra, goal
        /// Mass. The two opening presses use five sets with counts falling by two each set: {10, 8,
        /// 6, 4, 2} with 5 becomes five Series of 10, 8, 6, 4 and 2. The remaining five entries use
        /// four sets.
        /// </summary>
        internal static Rutine CreateMassSplit_1_RutineForAdvanced(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // Although the method name says Advanced, Level is set to Experience.Expert, as in
            // every other Advanced method in this class.
            return new Rutine
            {
                Name = $"Split - {AppResources.Chest} + {AppResources.Shoulders}",
                Description = RutineDescription.SplitMass,
                RutineType = RutineType.Prepared,
                Level = Experience.Expert,
                MainBodyPart = ExcerciseType.Chest,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Shoulders)
                },
                RutineGoal = Goal.Mass,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 8, 6, 4, 2 }, 5,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.InclineBarbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 8, 6, 4, 2 }, 5,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.MachineChestFly).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DeclineBarbellPullover).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellFrontRaise).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellArnoldPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.CableOneArmLateralRaise).Id)

                }
            };
        }



        /// <summary>
        /// Builds the second advanced mass split: Back main, Biceps extra, goal Mass, Level Expert.
        /// It has seven entries. The bench row runs five sets from {12, 10, 8, 8, 8} with 5, and
        /// the standing lat pushdown runs four falling sets of 12, 10, 8 and 6.
        /// </summary>
        internal static Rutine CreateMassSplit_2_RutineForAdvanced(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // Object initializer assignments run in the order written, so Level is set before
            // RutineType here, the reverse of the other methods.
            return new Rutine
            {
                Name = $"Split - {AppResources.Back} + {AppResources.Biceps}",
                Description = RutineDescription.SplitMass,
                Level = Experience.Expert,
                RutineType = RutineType.Prepared,
                MainBodyPart = ExcerciseType.Back,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Biceps)
                },
                RutineGoal = Goal.Mass,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.WidePullup).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 8, 8, 8 }, 5,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBentOverBenchRow).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 8, 6 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.CableStandingLatPushdown).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.FullRangeOfMotionLatPulldown).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellStandingInnerBicepsCurl).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellPreacherCurl).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellConcentrationCurl).Id)

                }
            };
        }



        /// <summary>
        /// Builds the third advanced mass split: Thigh main, Calf and Triceps as extras in that
        /// order, goal Mass. Among its seven entries are lunges at five sets of 20, and a Zercher
        /// squat and a close-grip bench press, each at {10, 8, 6, 4} with 4. There is also a sled
        /// calf press at five sets from {12, 12, 10, 10, 8}, followed by kickbacks and weighted
        /// dips.
        /// </summary>
        internal static Rutine CreateMassSplit_3_RutineForAdvanced(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // Pairing legs with triceps puts an upper-body part next to Calf in the extras list.
            // Each part is found independently, so a missing one leaves a default element only in
            // its own slot.
            return new Rutine
            {
                Name = $"Split - {AppResources.Legs} + {AppResources.Triceps}",
                Description = RutineDescription.SplitMass,
                RutineType = RutineType.Prepared,
                Level = Experience.Expert,
                MainBodyPart = ExcerciseType.Thigh,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Calf),
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Triceps)
                },
                RutineGoal = Goal.Mass,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 20, 20, 20, 20, 20 }, 5,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellRearLunge).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 8, 6, 4 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellZercherSquat).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverLegExtension).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10, 8 }, 5,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.SledCalfPressOnLegPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 8, 6, 4 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellCloseGripBenchPress).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 8, 8 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellKickback).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 8, 8, 6, 6 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.WeightedTricepsDip).Id)

                }
            };
        }



        /// <summary>
        /// Builds the advanced full-body routine: Level Expert, goal Health, MainBodyPart All, no
        /// extra parts. Its eight entries are written one per line, mostly at four sets of 12 or
        /// {12, 12, 10, 10}. The dumbbell chest fly is the only three-set entry, at {12, 12, 12}
        /// with 3.
        /// </summary>
        internal static Rutine CreateFbwRutineForAdvanced(List<Excercise> excercises)
        {
            // The Name is a fixed literal, not a resource string, like the other full-body
            // routines, and Description uses the FbwAdvanced value.
            return new Rutine
            {
                Name = "Full Body Workout for advanced",
                Description = RutineDescription.FbwAdvanced,
                RutineType = RutineType.Prepared,
                Level = Experience.Expert,
                MainBodyPart = ExcerciseType.All,
                RutineGoal = Goal.Health,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.Deadlift).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverLyingLegCurl).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.DeclineBarbellBenchPress).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12 }, 3, excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellChestFly).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 10, 10 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.Pullup).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellSeatedShoulderPress).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.CableCloseGripCurl).Id),
                   
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellStandingTricepsExtension).Id)
                }
            };
        }



        /// <summary>
        /// Builds the first advanced reduction split: Chest main, Shoulders extra, goal Reduction,
        /// Level Expert. It uses the same seven exercises as the advanced mass split for this
        /// pairing, with higher counts. For example, the machine fly is {15, 15, 15, 15} with 4,
        /// and the pullover is {14, 14, 13} with 3, giving sets of 14, 14 and 13.
        /// </summary>
        internal static Rutine CreateReductionSplit_1_RutineForAdvanced(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // Its Name text is identical to the advanced mass split for chest and shoulders. The
            // two are told apart by Description and RutineGoal.
            return new Rutine
            {
                Name = $"Split - {AppResources.Chest} + {AppResources.Shoulders}",
                Description = RutineDescription.SplitReduction,
                RutineType = RutineType.Prepared,
                Level = Experience.Expert,
                MainBodyPart = ExcerciseType.Chest,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Shoulders)
                },
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 10 }, 4,
                                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.InclineDumbbellBenchPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.MachineChestFly).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 14, 13 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DeclineBarbellPullover).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellFrontRaise).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellArnoldPress).Id),
                        
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 16, 16, 16 }, 3,
                                                            excercises.FirstOrDefault(e => e.Name == ExcerciseName.CableOneArmLateralRaise).Id)

                }
            };
        }



        /// <summary>
        /// Builds the second advanced reduction split: Back main, Biceps extra, goal Reduction. It
        /// has seven entries. The full-range lat pulldown uses {18, 16, 14} with 3, three sets
        /// falling by two. The reverse row and the pro lat bar pulldown each run three sets of 14
        /// and a fourth of 12.
        /// </summary>
        internal static Rutine CreateReductionSplit_2_RutineForAdvanced(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // As with the other single-extra splits, AdditionalBodyParts holds one element, here
            // the first Biceps part found in bodyParts.
            return new Rutine
            {
                Name = $"Split - {AppResources.Back} + {AppResources.Biceps}",
                Description = RutineDescription.SplitReduction,
                RutineType = RutineType.Prepared,
                Level = Experience.Expert,
                MainBodyPart = ExcerciseType.Back,
                AdditionalBodyParts = new List<BodyPart>
                {
                    bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Biceps)
                },
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.Pullup).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 14, 14, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.ReverseBarbellBentOverRow).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 14, 14, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.CablePulldownProLatBar).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 18, 16, 14 }, 3,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.FullRangeOfMotionLatPulldown).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15, 15 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellStandingInnerBicepsCurl).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 12 }, 3,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellPreacherCurl).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15 }, 3,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.CableCloseGripCurl).Id)

                }
            };
        }



        /// <summary>
        /// Builds the third advanced reduction split: Thigh main, Calf and Triceps extras, goal
        /// Reduction, Level Expert. It shares six of its seven exercises with the advanced mass
        /// split for the same pairing, using the Olympic squat instead of the Zercher squat. The
        /// lunge again takes five sets of 20, and the sled calf press takes three sets of 20.
        /// </summary>
        internal static Rutine CreateReductionSplit_3_RutineForAdvanced(List<Excercise> excercises, List<BodyPart> bodyParts)
        {
            // The extras are listed Calf first, then Triceps, the same order as in the mass
            // version, each from its own lookup.
            return new Rutine
            {
                Name = $"Split - {AppResources.Legs} + {AppResources.Triceps}",
                Description = RutineDescription.SplitReduction,
                RutineType = RutineType.Prepared,
                Level = Experience.Expert,
                MainBodyPart = ExcerciseType.Thigh,
                AdditionalBodyParts = new List<BodyPart>
                {
                     bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Calf),
                     bodyParts.FirstOrDefault(bp => bp.ExcerciseType == ExcerciseType.Triceps)
                },
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 20, 20, 20, 20, 20 }, 5,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbellRearLunge).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellOlympicSquat).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.LeverLegExtension).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 20, 20, 20 }, 3,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.SledCalfPressOnLegPress).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10 }, 3,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.BarbellCloseGripBenchPress).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 14, 12, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DumbbellKickback).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.WeightedTricepsDip).Id)

                }
            };
        }



        /// <summary>
        /// Builds the home workout: Level Beginner, goal Health, MainBodyPart All, no extra parts.
        /// Five entries use repetition sets, such as four sets of 20 bodyweight rear lunges. The
        /// last entry, the plank, goes through the time-based helper instead, so its two Series
        /// have Time set to 1 and nothing else assigned.
        /// </summary>
        internal static Rutine CreateWorkoutInHome(List<Excercise> excercises)
        {
            // The Name comes from a single resource string through interpolation, which here just
            // yields that string's value as read at call time.
            return new Rutine
            {
                Name = $"{AppResources.WorkoutInHome}",
                Description = RutineDescription.WorkoutInHome,
                RutineType = RutineType.Prepared,
                Level = Experience.Beginner,
                MainBodyPart = ExcerciseType.All,
                RutineGoal = Goal.Health,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 20, 20, 20, 20 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.BodyweightRearLunge).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.KettlebellOneLeggedDeadlift).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10, 10 }, 4, excercises.FirstOrDefault(e => e.Name == ExcerciseName.Pushup).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 10, 10, 10 }, 3, excercises.FirstOrDefault(e => e.Name == ExcerciseName.BenchDipOnFloor).Id),

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 15, 15, 15 }, 3, excercises.FirstOrDefault(e => e.Name == ExcerciseName.LyingLegRaise).Id),
                    
                    CreateExcerciseWithTime(1, 2, excercises.FirstOrDefault(e => e.Name == ExcerciseName.Plank).Id)

                }
            };
        }



        /// <summary>
        /// Builds the advanced abs routine: Level Expert, MainBodyPart Abs, goal Reduction, no
        /// extra parts. Four repetition entries are followed by a weighted plank through the
        /// time-based helper with (90, 2, id), which makes two Series each with Time 90. The
        /// reverse crunch's {12, 10, 10} with 3 gives three falling sets.
        /// </summary>
        internal static Rutine CreateAbsRutineForAdvanced(List<Excercise> excercises)
        {
            // Like the home workout, this routine mixes repetition-based and time-based entries in
            // one WorkoutExcercises list, so code reading it meets both kinds of Series.
            return new Rutine
            {
                Name = $"{AppResources.AbsWorkout}",
                Description = RutineDescription.AbsRoutine,
                RutineType = RutineType.Prepared,
                Level = Experience.Expert,
                MainBodyPart = ExcerciseType.Abs,
                RutineGoal = Goal.Reduction,
                WorkoutExcercises = new List<WorkoutExcercise>
                {

                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 16, 16, 16, 16 }, 3,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.CrunchFloor).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 12, 12, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.InclineTwistingSitUp).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 14, 14, 12, 12 }, 4,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.Degree45SideBend).Id),
                    
                    CreateExcerciseWithEqualSeriesWithoutWeight(new List<uint> { 12, 10, 10 }, 3,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.DeclineBentLegReverseCrunch).Id),

                    CreateExcerciseWithTime(90, 2,
                                                        excercises.FirstOrDefault(e => e.Name == ExcerciseName.WeightedPlank).Id)

                }
            };
        }
        /// <summary>
        /// Turns a list of per-set repetition counts into one WorkoutExcercise for the exercise
        /// with the given Id. seriesAmount, not repeats.Count, decides how many Series are made,
        /// because the loop reads repeats[0] to repeats[seriesAmount - 1]. A longer list has its
        /// tail ignored, and a shorter one makes the indexer throw ArgumentOutOfRangeException
        /// before anything is returned. With seriesAmount 0 or below, the loop does not run and the
        /// entry has an empty Series list. Example: ({10, 8, 8, 6}, 4, id) gives four Series built
        /// from 10, 8, 8 and 6, in that order.
        /// </summary>
        private static WorkoutExcercise CreateExcerciseWithEqualSeriesWithoutWeight(List<uint> repeats, int seriesAmount, int excerciseId)
        {
            // A new list is made on every call, so no two entries share a series collection and
            // the repeats list itself is never stored.
            var series = new List<Series>();
            // The bound is seriesAmount, and each pass reads the count at the same index, so set
            // order follows the order of the counts.
            for (int i = 0; i < seriesAmount; i++)
            {
                // Each set gets its own Series instance, built by the one-argument constructor
                // from that set's count; no other Series property is assigned here.
                series.Add(new Series(repeats[i]));
            }
            // Only the Id is stored, not the Excercise object, so the value passed in is exactly
            // what ends up in DatabaseExcerciseId. The series list built above is attached without
            // copying.
            var result = new WorkoutExcercise
            {
                DatabaseExcerciseId = excerciseId,
                Series = series
            };
            // The result goes straight into the routine's collection initializer, which appends
            // entries in call order.
            return result;
        }


        /// <summary>
        /// Builds an entry whose sets are described by Time rather than by a repetition count. It
        /// creates seriesAmount Series, all with the same time value. Example: (90, 2, id) yields
        /// two Series, each with Time 90. A seriesAmount of 0 or below leaves the list empty, and
        /// time is stored unchecked.
        /// </summary>
        private static WorkoutExcercise CreateExcerciseWithTime(int time, int seriesAmount, int excerciseId)
        {
            // A fresh list per call, as in the repetition helper, so entries never share their
            // series.
            var series = new List<Series>();
            // Unlike the repetition helper, there is no per-set input to index, so this loop
            // cannot run past a list and any seriesAmount is accepted.
            for (int i = 0; i < seriesAmount; i++)
            {
                // An object initializer sets only Time; every other Series property keeps whatever
                // the parameterless constructor gives it.
                series.Add(new Series {Time = time });
            }
            // The exercise is linked by Id alone, exactly as in the repetition helper, so both
            // kinds of entry look the same apart from their Series.
            var result = new WorkoutExcercise
            {
                DatabaseExcerciseId = excerciseId,
                Series = series
            };
            // The result is returned to the caller's collection initializer and becomes one
            // element of WorkoutExcercises.
            return result;
        }
    }
}
