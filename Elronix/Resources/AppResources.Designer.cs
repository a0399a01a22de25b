namespace Elronix.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elronix.Resources.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        public static string ABS {
            get {
                return ResourceManager.GetString("ABS", resourceCulture);
            }
        }
        
        public static string AbsWorkout {
            get {
                return ResourceManager.GetString("AbsWorkout", resourceCulture);
            }
        }
        
        public static string Added20NewExercises {
            get {
                return ResourceManager.GetString("Added20NewExercises", resourceCulture);
            }
        }
        
        public static string AddedPossibilityToAddFinishedWorkoutInHistory {
            get {
                return ResourceManager.GetString("AddedPossibilityToAddFinishedWorkoutInHistory", resourceCulture);
            }
        }
        
        public static string AddExcercise {
            get {
                return ResourceManager.GetString("AddExcercise", resourceCulture);
            }
        }
        
        public static string AddRecord {
            get {
                return ResourceManager.GetString("AddRecord", resourceCulture);
            }
        }
        
        public static string AddRecordWarning {
            get {
                return ResourceManager.GetString("AddRecordWarning", resourceCulture);
            }
        }
        
        public static string AddSeries {
            get {
                return ResourceManager.GetString("AddSeries", resourceCulture);
            }
        }
        
        public static string AddWorkout {
            get {
                return ResourceManager.GetString("AddWorkout", resourceCulture);
            }
        }
        
        public static string Age {
            get {
                return ResourceManager.GetString("Age", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllHistory {
            get {
                return ResourceManager.GetString("AllHistory", resourceCulture);
            }
        }
        
        public static string AppRating {
            get {
                return ResourceManager.GetString("AppRating", resourceCulture);
            }
        }
        
        public static string AppRatingQuestion {
            get {
                return ResourceManager.GetString("AppRatingQuestion", resourceCulture);
            }
        }
        
        public static string AskLater {
            get {
                return ResourceManager.GetString("AskLater", resourceCulture);
            }
        }
        
        public static string AudioDescription {
            get {
                return ResourceManager.GetString("AudioDescription", resourceCulture);
            }
        }
        
        public static string AudioSound {
            get {
                return ResourceManager.GetString("AudioSound", resourceCulture);
            }
        }
        
        public static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        public static string Backup {
            get {
                return ResourceManager.GetString("Backup", resourceCulture);
            }
        }
        
        public static string BackupError {
            get {
                return ResourceManager.GetString("BackupError", resourceCulture);
            }
        }
        
        public static string BackupInformation {
            get {
                return ResourceManager.GetString("BackupInformation", resourceCulture);
            }
        }
        
        public static string BackupQuestion {
            get {
                return ResourceManager.GetString("BackupQuestion", resourceCulture);
            }
        }
        
        public static string BackupShareQuestion {
            get {
                return ResourceManager.GetString("BackupShareQuestion", resourceCulture);
            }
        }
        
        public static string BackupTitle {
            get {
                return ResourceManager.GetString("BackupTitle", resourceCulture);
            }
        }
        
        public static string Biceps {
            get {
                return ResourceManager.GetString("Biceps", resourceCulture);
            }
        }
        
        public static string Birthdate {
            get {
                return ResourceManager.GetString("Birthdate", resourceCulture);
            }
        }
        
        public static string BodyMeasurements {
            get {
                return ResourceManager.GetString("BodyMeasurements", resourceCulture);
            }
        }
        
        public static string Buy {
            get {
                return ResourceManager.GetString("Buy", resourceCulture);
            }
        }
        
        public static string Calf {
            get {
                return ResourceManager.GetString("Calf", resourceCulture);
            }
        }
        
        public static string Cardio {
            get {
                return ResourceManager.GetString("Cardio", resourceCulture);
            }
        }
        
        public static string Chest {
            get {
                return ResourceManager.GetString("Chest", resourceCulture);
            }
        }
        
        public static string ChooseExcercise {
            get {
                return ResourceManager.GetString("ChooseExcercise", resourceCulture);
            }
        }
        
        public static string ChooseExcerciseType {
            get {
                return ResourceManager.GetString("ChooseExcerciseType", resourceCulture);
            }
        }
        
        public static string ChooseExperienceLevel {
            get {
                return ResourceManager.GetString("ChooseExperienceLevel", resourceCulture);
            }
        }
        
        public static string ChooseGoal {
            get {
                return ResourceManager.GetString("ChooseGoal", resourceCulture);
            }
        }
        
        public static string ChooseSound {
            get {
                return ResourceManager.GetString("ChooseSound", resourceCulture);
            }
        }
        
        public static string ChooseUnits {
            get {
                return ResourceManager.GetString("ChooseUnits", resourceCulture);
            }
        }
        
        public static string CleanWorkout {
            get {
                return ResourceManager.GetString("CleanWorkout", resourceCulture);
            }
        }
        
        public static string CleanWorkoutText {
            get {
                return ResourceManager.GetString("CleanWorkoutText", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CloseReorderingPage {
            get {
                return ResourceManager.GetString("CloseReorderingPage", resourceCulture);
            }
        }
        
        public static string CommunicationAddExcerciseQuestion {
            get {
                return ResourceManager.GetString("CommunicationAddExcerciseQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationAddTitle {
            get {
                return ResourceManager.GetString("CommunicationAddTitle", resourceCulture);
            }
        }
        
        public static string CommunicationAttention {
            get {
                return ResourceManager.GetString("CommunicationAttention", resourceCulture);
            }
        }
        
        public static string CommunicationDeleteExcerciseQuestion {
            get {
                return ResourceManager.GetString("CommunicationDeleteExcerciseQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationDeleteRecordQuestion {
            get {
                return ResourceManager.GetString("CommunicationDeleteRecordQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationDeleteRoutineQuestion {
            get {
                return ResourceManager.GetString("CommunicationDeleteRoutineQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationDeleteTitle {
            get {
                return ResourceManager.GetString("CommunicationDeleteTitle", resourceCulture);
            }
        }
        
        public static string CommunicationDeleteWorkout {
            get {
                return ResourceManager.GetString("CommunicationDeleteWorkout", resourceCulture);
            }
        }
        
        public static string CommunicationError {
            get {
                return ResourceManager.GetString("CommunicationError", resourceCulture);
            }
        }
        
        public static string CommunicationFinish {
            get {
                return ResourceManager.GetString("CommunicationFinish", resourceCulture);
            }
        }
        
        public static string CommunicationFinishWorkoutQuestion {
            get {
                return ResourceManager.GetString("CommunicationFinishWorkoutQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationKeepGoing {
            get {
                return ResourceManager.GetString("CommunicationKeepGoing", resourceCulture);
            }
        }
        
        public static string CommunicationLeaveExerciseReorderingQuestion {
            get {
                return ResourceManager.GetString("CommunicationLeaveExerciseReorderingQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationLeaveRoutineEditionQuestion {
            get {
                return ResourceManager.GetString("CommunicationLeaveRoutineEditionQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationNo {
            get {
                return ResourceManager.GetString("CommunicationNo", resourceCulture);
            }
        }
        
        public static string CommunicationNoExcercisesAdded {
            get {
                return ResourceManager.GetString("CommunicationNoExcercisesAdded", resourceCulture);
            }
        }
        
        public static string CommunicationRepeatWorkout {
            get {
                return ResourceManager.GetString("CommunicationRepeatWorkout", resourceCulture);
            }
        }
        
        public static string CommunicationReplaceExcerciseQuestion {
            get {
                return ResourceManager.GetString("CommunicationReplaceExcerciseQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationSaveWorkoutQuestion {
            get {
                return ResourceManager.GetString("CommunicationSaveWorkoutQuestion", resourceCulture);
            }
        }
        
        public static string CommunicationYes {
            get {
                return ResourceManager.GetString("CommunicationYes", resourceCulture);
            }
        }
        
        public static string CopyingExerciseParameters {
            get {
                return ResourceManager.GetString("CopyingExerciseParameters", resourceCulture);
            }
        }
        
        public static string CopyingExerciseParametersDescription {
            get {
                return ResourceManager.GetString("CopyingExerciseParametersDescription", resourceCulture);
            }
        }
        
        public static string CreatedRoutines {
            get {
                return ResourceManager.GetString("CreatedRoutines", resourceCulture);
            }
        }
        
        public static string CreateExcerciseError {
            get {
                return ResourceManager.GetString("CreateExcerciseError", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string DefaultRestTime {
            get {
                return ResourceManager.GetString("DefaultRestTime", resourceCulture);
            }
        }
        
        public static string DefaultRestTimeDescription {
            get {
                return ResourceManager.GetString("DefaultRestTimeDescription", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DontAsk {
            get {
                return ResourceManager.GetString("DontAsk", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string Edit_profile {
            get {
                return ResourceManager.GetString("Edit profile", resourceCulture);
            }
        }
        
        public static string EditMeasurement {
            get {
                return ResourceManager.GetString("EditMeasurement", resourceCulture);
            }
        }
        
        public static string EditProfile {
            get {
                return ResourceManager.GetString("EditProfile", resourceCulture);
            }
        }
        
        public static string EmailOptionalInfo {
            get {
                return ResourceManager.GetString("EmailOptionalInfo", resourceCulture);
            }
        }
        
        public static string EmptyRoutineCreationText {
            get {
                return ResourceManager.GetString("EmptyRoutineCreationText", resourceCulture);
            }
        }
        
        public static string EmptyRoutineCreationTitle {
            get {
                return ResourceManager.GetString("EmptyRoutineCreationTitle", resourceCulture);
            }
        }
        
        public static string EmptyWorkoutText {
            get {
                return ResourceManager.GetString("EmptyWorkoutText", resourceCulture);
            }
        }
        
        public static string EmptyWorkoutTitle {
            get {
                return ResourceManager.GetString("EmptyWorkoutTitle", resourceCulture);
            }
        }
        
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        public static string ErrorDuringReadingFile {
            get {
                return ResourceManager.GetString("ErrorDuringReadingFile", resourceCulture);
            }
        }
        
        public static string Excercise {
            get {
                return ResourceManager.GetString("Excercise", resourceCulture);
            }
        }
        
        public static string ExcerciseAlreadyExist {
            get {
                return ResourceManager.GetString("ExcerciseAlreadyExist", resourceCulture);
            }
        }
        
        public static string ExcerciseCreation {
            get {
                return ResourceManager.GetString("ExcerciseCreation", resourceCulture);
            }
        }
        
        public static string ExcerciseDetails {
            get {
                return ResourceManager.GetString("ExcerciseDetails", resourceCulture);
            }
        }
        
        public static string ExcerciseEdition {
            get {
                return ResourceManager.GetString("ExcerciseEdition", resourceCulture);
            }
        }
        
        public static string Excercises {
            get {
                return ResourceManager.GetString("Excercises", resourceCulture);
            }
        }
        
        public static string ExcercisesAmount {
            get {
                return ResourceManager.GetString("ExcercisesAmount", resourceCulture);
            }
        }
        
        public static string ExcerciseStats {
            get {
                return ResourceManager.GetString("ExcerciseStats", resourceCulture);
            }
        }
        
        public static string Exer {
            get {
                return ResourceManager.GetString("Exer", resourceCulture);
            }
        }
        
        public static string ExerciseAmontForBodyPartStats {
            get {
                return ResourceManager.GetString("ExerciseAmontForBodyPartStats", resourceCulture);
            }
        }
        
        public static string ExerciseBases {
            get {
                return ResourceManager.GetString("ExerciseBases", resourceCulture);
            }
        }
        
        public static string ExerciseHistory {
            get {
                return ResourceManager.GetString("ExerciseHistory", resourceCulture);
            }
        }
        
        public static string ExerciseLanguage {
            get {
                return ResourceManager.GetString("ExerciseLanguage", resourceCulture);
            }
        }
        
        public static string ExerciseLanguageDescription {
            get {
                return ResourceManager.GetString("ExerciseLanguageDescription", resourceCulture);
            }
        }
        
        public static string ExerciseNotes {
            get {
                return ResourceManager.GetString("ExerciseNotes", resourceCulture);
            }
        }
        
        public static string ExerciseNotesNoExercise {
            get {
                return ResourceManager.GetString("ExerciseNotesNoExercise", resourceCulture);
            }
        }
        
        public static string ExerciseNotesPlaceholder {
            get {
                return ResourceManager.GetString("ExerciseNotesPlaceholder", resourceCulture);
            }
        }
        
        public static string Exercises {
            get {
                return ResourceManager.GetString("Exercises", resourceCulture);
            }
        }
        
        public static string ExercisesAmountInRoutine {
            get {
                return ResourceManager.GetString("ExercisesAmountInRoutine", resourceCulture);
            }
        }
        
        public static string ExperienceAdvanced {
            get {
                return ResourceManager.GetString("ExperienceAdvanced", resourceCulture);
            }
        }
        
        public static string ExperienceBeginner {
            get {
                return ResourceManager.GetString("ExperienceBeginner", resourceCulture);
            }
        }
        
        public static string ExperienceIntermediate {
            get {
                return ResourceManager.GetString("ExperienceIntermediate", resourceCulture);
            }
        }
        
        public static string ExperienceLevel {
            get {
                return ResourceManager.GetString("ExperienceLevel", resourceCulture);
            }
        }
        
        public static string FavDay {
            get {
                return ResourceManager.GetString("FavDay", resourceCulture);
            }
        }
        
        public static string FavouriteDay {
            get {
                return ResourceManager.GetString("FavouriteDay", resourceCulture);
            }
        }
        
        public static string FeedbackEmailError {
            get {
                return ResourceManager.GetString("FeedbackEmailError", resourceCulture);
            }
        }
        
        public static string FeedbackEmailPlaceholder {
            get {
                return ResourceManager.GetString("FeedbackEmailPlaceholder", resourceCulture);
            }
        }
        
        public static string FeedbackMessagePlaceholder {
            get {
                return ResourceManager.GetString("FeedbackMessagePlaceholder", resourceCulture);
            }
        }
        
        public static string FeedbackSend {
            get {
                return ResourceManager.GetString("FeedbackSend", resourceCulture);
            }
        }
        
        public static string FeedbackSubjectPlaceholder {
            get {
                return ResourceManager.GetString("FeedbackSubjectPlaceholder", resourceCulture);
            }
        }
        
        public static string FillExcerciseName {
            get {
                return ResourceManager.GetString("FillExcerciseName", resourceCulture);
            }
        }
        
        public static string FillRoutineName {
            get {
                return ResourceManager.GetString("FillRoutineName", resourceCulture);
            }
        }
        
        public static string FillYourData {
            get {
                return ResourceManager.GetString("FillYourData", resourceCulture);
            }
        }
        
        public static string FillYourHeight {
            get {
                return ResourceManager.GetString("FillYourHeight", resourceCulture);
            }
        }
        
        public static string FillYourWeight {
            get {
                return ResourceManager.GetString("FillYourWeight", resourceCulture);
            }
        }
        
        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        public static string Forearm {
            get {
                return ResourceManager.GetString("Forearm", resourceCulture);
            }
        }
        
        public static string FovouriteDay {
            get {
                return ResourceManager.GetString("FovouriteDay", resourceCulture);
            }
        }
        
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        public static string Goal {
            get {
                return ResourceManager.GetString("Goal", resourceCulture);
            }
        }
        
        public static string GoalDifferent {
            get {
                return ResourceManager.GetString("GoalDifferent", resourceCulture);
            }
        }
        
        public static string GoalMass {
            get {
                return ResourceManager.GetString("GoalMass", resourceCulture);
            }
        }
        
        public static string GoalPhisicalActivity {
            get {
                return ResourceManager.GetString("GoalPhisicalActivity", resourceCulture);
            }
        }
        
        public static string GoalReduction {
            get {
                return ResourceManager.GetString("GoalReduction", resourceCulture);
            }
        }
        
        public static string GoalStrength {
            get {
                return ResourceManager.GetString("GoalStrength", resourceCulture);
            }
        }
        
        public static string GoToYoutube {
            get {
                return ResourceManager.GetString("GoToYoutube", resourceCulture);
            }
        }
        
        public static string HasRepeats {
            get {
                return ResourceManager.GetString("HasRepeats", resourceCulture);
            }
        }
        
        public static string HasWeight {
            get {
                return ResourceManager.GetString("HasWeight", resourceCulture);
            }
        }
        
        public static string HeaviestWeight {
            get {
                return ResourceManager.GetString("HeaviestWeight", resourceCulture);
            }
        }
        
        public static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        public static string Hips {
            get {
                return ResourceManager.GetString("Hips", resourceCulture);
            }
        }
        
        public static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        public static string HowWasWorkoutQuestion {
            get {
                return ResourceManager.GetString("HowWasWorkoutQuestion", resourceCulture);
            }
        }
        
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        public static string ImportCompleted {
            get {
                return ResourceManager.GetString("ImportCompleted", resourceCulture);
            }
        }
        
        public static string ImportQuestion {
            get {
                return ResourceManager.GetString("ImportQuestion", resourceCulture);
            }
        }
        
        public static string ImportTitle {
            get {
                return ResourceManager.GetString("ImportTitle", resourceCulture);
            }
        }
        
        public static string ImportWrongExtension {
            get {
                return ResourceManager.GetString("ImportWrongExtension", resourceCulture);
            }
        }
        
        public static string ImportWrongFile {
            get {
                return ResourceManager.GetString("ImportWrongFile", resourceCulture);
            }
        }
        
        public static string InAppPurchase {
            get {
                return ResourceManager.GetString("InAppPurchase", resourceCulture);
            }
        }
        
        public static string LanguageDeutsch {
            get {
                return ResourceManager.GetString("LanguageDeutsch", resourceCulture);
            }
        }
        
        public static string LanguageEnglish {
            get {
                return ResourceManager.GetString("LanguageEnglish", resourceCulture);
            }
        }
        
        public static string LanguagePolish {
            get {
                return ResourceManager.GetString("LanguagePolish", resourceCulture);
            }
        }
        
        public static string LastMeasurementDate {
            get {
                return ResourceManager.GetString("LastMeasurementDate", resourceCulture);
            }
        }
        
        public static string LastWorkout {
            get {
                return ResourceManager.GetString("LastWorkout", resourceCulture);
            }
        }
        
        public static string Legs {
            get {
                return ResourceManager.GetString("Legs", resourceCulture);
            }
        }
        
        public static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        public static string LoadForBodyPartStats {
            get {
                return ResourceManager.GetString("LoadForBodyPartStats", resourceCulture);
            }
        }
        
        public static string LoadStatistic {
            get {
                return ResourceManager.GetString("LoadStatistic", resourceCulture);
            }
        }
        
        public static string MainExerciseMuscles {
            get {
                return ResourceManager.GetString("MainExerciseMuscles", resourceCulture);
            }
        }
        
        public static string MainMuscles {
            get {
                return ResourceManager.GetString("MainMuscles", resourceCulture);
            }
        }
        
        public static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NewFeatures {
            get {
                return ResourceManager.GetString("NewFeatures", resourceCulture);
            }
        }
        
        public static string NewWorkout {
            get {
                return ResourceManager.GetString("NewWorkout", resourceCulture);
            }
        }
        
        public static string NoCreatedRoutines {
            get {
                return ResourceManager.GetString("NoCreatedRoutines", resourceCulture);
            }
        }
        
        public static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }
        
        public static string NoExcerciseHistoryText {
            get {
                return ResourceManager.GetString("NoExcerciseHistoryText", resourceCulture);
            }
        }
        
        public static string Notification {
            get {
                return ResourceManager.GetString("Notification", resourceCulture);
            }
        }
        
        public static string NotificationDescription {
            get {
                return ResourceManager.GetString("NotificationDescription", resourceCulture);
            }
        }
        
        public static string NoWorkout {
            get {
                return ResourceManager.GetString("NoWorkout", resourceCulture);
            }
        }
        
        public static string NoWorkoutDays {
            get {
                return ResourceManager.GetString("NoWorkoutDays", resourceCulture);
            }
        }
        
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        public static string OverallStats {
            get {
                return ResourceManager.GetString("OverallStats", resourceCulture);
            }
        }
        
        public static string Own_excercises {
            get {
                return ResourceManager.GetString("Own excercises", resourceCulture);
            }
        }
        
        public static string OwnExcercisesSet {
            get {
                return ResourceManager.GetString("OwnExcercisesSet", resourceCulture);
            }
        }
        
        public static string PersonalRecords {
            get {
                return ResourceManager.GetString("PersonalRecords", resourceCulture);
            }
        }
        
        public static string PossibilityToChooseBreakNotification {
            get {
                return ResourceManager.GetString("PossibilityToChooseBreakNotification", resourceCulture);
            }
        }
        
        public static string PossibilityToChooseExerciseLanguage {
            get {
                return ResourceManager.GetString("PossibilityToChooseExerciseLanguage", resourceCulture);
            }
        }
        
        public static string Premium {
            get {
                return ResourceManager.GetString("Premium", resourceCulture);
            }
        }
        
        public static string PreparedExcercisesSet {
            get {
                return ResourceManager.GetString("PreparedExcercisesSet", resourceCulture);
            }
        }
        
        public static string PreparedExcercisesSetHeader {
            get {
                return ResourceManager.GetString("PreparedExcercisesSetHeader", resourceCulture);
            }
        }
        
        public static string PreparedRoutines {
            get {
                return ResourceManager.GetString("PreparedRoutines", resourceCulture);
            }
        }
        
        public static string PreparedRoutinesText {
            get {
                return ResourceManager.GetString("PreparedRoutinesText", resourceCulture);
            }
        }
        
        public static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        public static string RatingFeedback {
            get {
                return ResourceManager.GetString("RatingFeedback", resourceCulture);
            }
        }
        
        public static string RemoveAds {
            get {
                return ResourceManager.GetString("RemoveAds", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseAlreadyOwned {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseAlreadyOwned", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseAlreadyPurchased {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseAlreadyPurchased", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseAppStoreUnavailable {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseAppStoreUnavailable", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseBuyOnce {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseBuyOnce", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseCompleted {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseCompleted", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseNoConnection {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseNoConnection", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseNoSubscription {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseNoSubscription", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchasePaymentInvalid {
            get {
                return ResourceManager.GetString("RemoveAdsPurchasePaymentInvalid", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseServiceUnavailable {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseServiceUnavailable", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseSomeError {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseSomeError", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseTitle {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseTitle", resourceCulture);
            }
        }
        
        public static string RemoveAdsPurchaseTransactionPending {
            get {
                return ResourceManager.GetString("RemoveAdsPurchaseTransactionPending", resourceCulture);
            }
        }
        
        public static string RemoveExcercise {
            get {
                return ResourceManager.GetString("RemoveExcercise", resourceCulture);
            }
        }
        
        public static string RemoveSeries {
            get {
                return ResourceManager.GetString("RemoveSeries", resourceCulture);
            }
        }
        
        public static string ReorderExercises {
            get {
                return ResourceManager.GetString("ReorderExercises", resourceCulture);
            }
        }
        
        public static string ReorderExercisesPageTitle {
            get {
                return ResourceManager.GetString("ReorderExercisesPageTitle", resourceCulture);
            }
        }
        
        public static string Repeats {
            get {
                return ResourceManager.GetString("Repeats", resourceCulture);
            }
        }
        
        public static string RepeatsShortcut {
            get {
                return ResourceManager.GetString("RepeatsShortcut", resourceCulture);
            }
        }
        
        public static string RepeatsUpper {
            get {
                return ResourceManager.GetString("RepeatsUpper", resourceCulture);
            }
        }
        
        public static string RepeatWorkout {
            get {
                return ResourceManager.GetString("RepeatWorkout", resourceCulture);
            }
        }
        
        public static string Repetitions {
            get {
                return ResourceManager.GetString("Repetitions", resourceCulture);
            }
        }
        
        public static string ReplaceExercise {
            get {
                return ResourceManager.GetString("ReplaceExercise", resourceCulture);
            }
        }
        
        public static string Reps {
            get {
                return ResourceManager.GetString("Reps", resourceCulture);
            }
        }
        
        public static string RestTimeDescription {
            get {
                return ResourceManager.GetString("RestTimeDescription", resourceCulture);
            }
        }
        
        public static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        public static string Routines {
            get {
                return ResourceManager.GetString("Routines", resourceCulture);
            }
        }
        
        public static string RoutinesHeader {
            get {
                return ResourceManager.GetString("RoutinesHeader", resourceCulture);
            }
        }
        
        public static string RoutinesPreferences {
            get {
                return ResourceManager.GetString("RoutinesPreferences", resourceCulture);
            }
        }
        
        public static string RoutineWithouName {
            get {
                return ResourceManager.GetString("RoutineWithouName", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string SaveWorkout {
            get {
                return ResourceManager.GetString("SaveWorkout", resourceCulture);
            }
        }
        
        public static string ScreenOn {
            get {
                return ResourceManager.GetString("ScreenOn", resourceCulture);
            }
        }
        
        public static string ScreenOnDescription {
            get {
                return ResourceManager.GetString("ScreenOnDescription", resourceCulture);
            }
        }
        
        public static string SearchExercisePlaceholder {
            get {
                return ResourceManager.GetString("SearchExercisePlaceholder", resourceCulture);
            }
        }
        
        public static string SelectTime {
            get {
                return ResourceManager.GetString("SelectTime", resourceCulture);
            }
        }
        
        public static string SendButtonText {
            get {
                return ResourceManager.GetString("SendButtonText", resourceCulture);
            }
        }
        
        public static string Series {
            get {
                return ResourceManager.GetString("Series", resourceCulture);
            }
        }
        
        public static string SeriesAmontForBodyPartStats {
            get {
                return ResourceManager.GetString("SeriesAmontForBodyPartStats", resourceCulture);
            }
        }
        
        public static string SeriesAmount {
            get {
                return ResourceManager.GetString("SeriesAmount", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string SettingsGeneral {
            get {
                return ResourceManager.GetString("SettingsGeneral", resourceCulture);
            }
        }
        
        public static string Shoulders {
            get {
                return ResourceManager.GetString("Shoulders", resourceCulture);
            }
        }
        
        public static string SingleSeries {
            get {
                return ResourceManager.GetString("SingleSeries", resourceCulture);
            }
        }
        
        public static string SoundName {
            get {
                return ResourceManager.GetString("SoundName", resourceCulture);
            }
        }
        
        public static string StartAfterFinishedSeries {
            get {
                return ResourceManager.GetString("StartAfterFinishedSeries", resourceCulture);
            }
        }
        
        public static string StartAfterFinishedSeriesDescription {
            get {
                return ResourceManager.GetString("StartAfterFinishedSeriesDescription", resourceCulture);
            }
        }
        
        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        public static string StartWorkout {
            get {
                return ResourceManager.GetString("StartWorkout", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        public static string Thigh {
            get {
                return ResourceManager.GetString("Thigh", resourceCulture);
            }
        }
        
        public static string ThighMeasurements {
            get {
                return ResourceManager.GetString("ThighMeasurements", resourceCulture);
            }
        }
        
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string TimerNotification_EndRestTime {
            get {
                return ResourceManager.GetString("TimerNotification_EndRestTime", resourceCulture);
            }
        }
        
        public static string TimerNotification_RestTimer_description {
            get {
                return ResourceManager.GetString("TimerNotification_RestTimer_description", resourceCulture);
            }
        }
        
        public static string TimerNotification_RestTimer_title {
            get {
                return ResourceManager.GetString("TimerNotification_RestTimer_title", resourceCulture);
            }
        }
        
        public static string TimerSetting {
            get {
                return ResourceManager.GetString("TimerSetting", resourceCulture);
            }
        }
        
        public static string Times {
            get {
                return ResourceManager.GetString("Times", resourceCulture);
            }
        }
        
        public static string TitleHistory {
            get {
                return ResourceManager.GetString("TitleHistory", resourceCulture);
            }
        }
        
        public static string TitleWorkout {
            get {
                return ResourceManager.GetString("TitleWorkout", resourceCulture);
            }
        }
        
        public static string TotalWeight {
            get {
                return ResourceManager.GetString("TotalWeight", resourceCulture);
            }
        }
        
        public static string TrainingRoutines {
            get {
                return ResourceManager.GetString("TrainingRoutines", resourceCulture);
            }
        }
        
        public static string TrainingRoutinesText {
            get {
                return ResourceManager.GetString("TrainingRoutinesText", resourceCulture);
            }
        }
        
        public static string Triceps {
            get {
                return ResourceManager.GetString("Triceps", resourceCulture);
            }
        }
        
        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        public static string UnfinishedWorkout {
            get {
                return ResourceManager.GetString("UnfinishedWorkout", resourceCulture);
            }
        }
        
        public static string Units {
            get {
                return ResourceManager.GetString("Units", resourceCulture);
            }
        }
        
        public static string Vibration {
            get {
                return ResourceManager.GetString("Vibration", resourceCulture);
            }
        }
        
        public static string VibrationDescription {
            get {
                return ResourceManager.GetString("VibrationDescription", resourceCulture);
            }
        }
        
        public static string Waist {
            get {
                return ResourceManager.GetString("Waist", resourceCulture);
            }
        }
        
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        public static string WeekDays {
            get {
                return ResourceManager.GetString("WeekDays", resourceCulture);
            }
        }
        
        public static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }
        
        public static string WeightIsOptional {
            get {
                return ResourceManager.GetString("WeightIsOptional", resourceCulture);
            }
        }
        
        public static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        public static string WelcomeText {
            get {
                return ResourceManager.GetString("WelcomeText", resourceCulture);
            }
        }
        
        public static string WholeHistory {
            get {
                return ResourceManager.GetString("WholeHistory", resourceCulture);
            }
        }
        
        public static string Workout {
            get {
                return ResourceManager.GetString("Workout", resourceCulture);
            }
        }
        
        public static string WorkoutAmount {
            get {
                return ResourceManager.GetString("WorkoutAmount", resourceCulture);
            }
        }
        
        public static string WorkoutDays {
            get {
                return ResourceManager.GetString("WorkoutDays", resourceCulture);
            }
        }
        
        public static string WorkoutDetailLoad {
            get {
                return ResourceManager.GetString("WorkoutDetailLoad", resourceCulture);
            }
        }
        
        public static string WorkoutDetailLoadShortcut {
            get {
                return ResourceManager.GetString("WorkoutDetailLoadShortcut", resourceCulture);
            }
        }
        
        public static string WorkoutDetailNewRecords {
            get {
                return ResourceManager.GetString("WorkoutDetailNewRecords", resourceCulture);
            }
        }
        
        public static string WorkoutDuration {
            get {
                return ResourceManager.GetString("WorkoutDuration", resourceCulture);
            }
        }
        
        public static string WorkoutGoal {
            get {
                return ResourceManager.GetString("WorkoutGoal", resourceCulture);
            }
        }
        
        public static string WorkoutHistory {
            get {
                return ResourceManager.GetString("WorkoutHistory", resourceCulture);
            }
        }
        
        public static string WorkoutInHome {
            get {
                return ResourceManager.GetString("WorkoutInHome", resourceCulture);
            }
        }
        
        public static string WorkoutLiftedLoadNothing {
            get {
                return ResourceManager.GetString("WorkoutLiftedLoadNothing", resourceCulture);
            }
        }
        
        public static string WorkoutLiftedLoadStats {
            get {
                return ResourceManager.GetString("WorkoutLiftedLoadStats", resourceCulture);
            }
        }
        
        public static string WorkoutSettings {
            get {
                return ResourceManager.GetString("WorkoutSettings", resourceCulture);
            }
        }
        
        public static string WorkoutStatistic {
            get {
                return ResourceManager.GetString("WorkoutStatistic", resourceCulture);
            }
        }
        
        public static string WorkoutSummary {
            get {
                return ResourceManager.GetString("WorkoutSummary", resourceCulture);
            }
        }
        
        public static string WriteWorkoutName {
            get {
                return ResourceManager.GetString("WriteWorkoutName", resourceCulture);
            }
        }
        
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
    }
}
