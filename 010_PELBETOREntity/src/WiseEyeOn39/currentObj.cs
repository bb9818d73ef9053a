using System;


namespace PELBETOR.Entity.WiseEyeOn39 {
	/// <summary>
	/// Static instance variable for all Entity Object
	/// </summary>
	public static class currentObj {
		//Absent
		public static Absent Absent = new Absent();
		
		//AbsentSymbol
		public static AbsentSymbol AbsentSymbol = new AbsentSymbol();
		
		//Administrator
		public static Administrator Administrator = new Administrator();
		
		//AttPhotos
		public static AttPhotos AttPhotos = new AttPhotos();
		
		//BadPhotos
		public static BadPhotos BadPhotos = new BadPhotos();
		
		//Banks
		public static Banks Banks = new Banks();
		
		//CheckInOut
		public static CheckInOut CheckInOut = new CheckInOut();
		
		//Commands
		public static Commands Commands = new Commands();
		
		//Company
		public static Company Company = new Company();
		
		//DelInOut
		public static DelInOut DelInOut = new DelInOut();
		
		//EditInOutLog
		public static EditInOutLog EditInOutLog = new EditInOutLog();
		
		//EndCycle
		public static EndCycle EndCycle = new EndCycle();
		
		//Formula
		public static Formula Formula = new Formula();
		
		//Holiday
		public static Holiday Holiday = new Holiday();
		
		//Hopitals
		public static Hopitals Hopitals = new Hopitals();
		
		//InOut
		public static InOut InOut = new InOut();
		
		//InOutArr
		public static InOutArr InOutArr = new InOutArr();
		
		//Lamtron
		public static Lamtron Lamtron = new Lamtron();
		
		//LogType
		public static LogType LogType = new LogType();
		
		//Machines
		public static Machines Machines = new Machines();
		
		//MainMenu
		public static MainMenu MainMenu = new MainMenu();
		
		//MealSetting
		public static MealSetting MealSetting = new MealSetting();
		
		//MSchedules
		public static MSchedules MSchedules = new MSchedules();
		
		//Nationality
		public static Nationality Nationality = new Nationality();
		
		//OperationLogs
		public static OperationLogs OperationLogs = new OperationLogs();
		
		//Peoples
		public static Peoples Peoples = new Peoples();
		
		//RelationDept
		public static RelationDept RelationDept = new RelationDept();
		
		//RosePrivileges
		public static RosePrivileges RosePrivileges = new RosePrivileges();
		
		//Roses
		public static Roses Roses = new Roses();
		
		//Schedule
		public static Schedule Schedule = new Schedule();
		
		//SelectedDate
		public static SelectedDate SelectedDate = new SelectedDate();
		
		//Shifts
		public static Shifts Shifts = new Shifts();
		
		//Skills
		public static Skills Skills = new Skills();
		
		//SymReport
		public static SymReport SymReport = new SymReport();
		
		//Template
		public static Template Template = new Template();
		
		//Title
		public static Title Title = new Title();
		
		//Towns
		public static Towns Towns = new Towns();
		
		//UserAccount
		public static UserAccount UserAccount = new UserAccount();
		
		//UserInfo
		public static UserInfo UserInfo = new UserInfo();
		
		//UserTempSch
		public static UserTempSch UserTempSch = new UserTempSch();
		
		//UserUploadLogs
		public static UserUploadLogs UserUploadLogs = new UserUploadLogs();
		
		//WebPort
		public static WebPort WebPort = new WebPort();
		
		//Weekend
		public static Weekend Weekend = new Weekend();
		
		//WSchedules
		public static WSchedules WSchedules = new WSchedules();
		
		//YSchedules
		public static YSchedules YSchedules = new YSchedules();

	}
}
