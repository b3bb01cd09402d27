namespace BelleVo
{
	/// <summary>
	/// This View Model contains all the informations about the results
	/// of a Hearing test.
	/// It is obtained by the SSHearingTestViewModel once all the steps of the
	/// test are selected by the user.
	/// It contains a utility function in order to calculate the result of the
	/// test, even in order to update the total test result.
	/// </summary>
	public class SSHearingTestResulViewModel
	{
		public SSHearingTestResulViewModel (float speech, float noise)
		{
			SpeechSelected = speech;
			NoiseSelected = noise;
			// Ratio is the plain difference speech minus noise; for example 0.9 and 0.4 give 0.5,
			// which falls in Medium.
			Ratio = speech - noise;
            // Bands are checked from the highest down, each lower bound inclusive: at least 0.83,
            // at least 0.39, at least 0.17, otherwise Normal.
            if (Ratio >= thres3)
            {
                Result = HearingTestResults.Significat;
            }
            else if (Ratio >= thres2)
            {
                Result = HearingTestResults.Medium;
            }
            else if (Ratio >= thres1)
            {
                Result = HearingTestResults.Slight;
            }
            else
            {
                Result = HearingTestResults.Normal;
            }
		}

		/// <summary>
		/// The constructor reads these thresholds, so they must stay ascending.
		/// </summary>
		private float thres1 = 0.17f;
		private float thres2 = 0.39f;
		private float thres3 = 0.83f;

        /// <summary>
        /// Results of the analysis.
        /// Normal - In case of no hearing loss
        /// Slight - In case of slight hearing loss
        /// Medium - In case of medium hearing loss
        /// Significat - In case of significat hearing loss
        /// </summary>
        public enum HearingTestResults { Normal = 1, Slight = 2, Medium = 3, Significat = 4 };

		public float NoiseSelected;

		public float SpeechSelected;

		public float Ratio;

		public HearingTestResults Result;

	}
}
