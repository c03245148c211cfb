public static class GlobalVariables {

	public static int i_CurrentTrainSelected;		//index into TrainManager's train prefabs
	/// <summary>
	/// When false, no AI train's playerDistance is measured.
	/// </summary>
	public static bool isSinglePlayerMode = true;	//no menu picks a mode and no multiplayer server exists
}
