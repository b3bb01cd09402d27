/*
 * Holds one step of a hearing test: its position, the sound it uses, a description, whether it is
 * playing, and a default value alongside the value currently selected.
 */
using System;

namespace BelleVo
{
	/// <summary>
	/// Sub-ViewModel of the SSHearingTestViewModel
	/// It represents an iteration of a test sequence
	/// </summary>
	public class SSHearingTestStepViewModel
	{
		public SSHearingTestStepViewModel (int index, float defaultValue, SSSounds sound, string description, bool isPlaying = false) {
			this.index = index;
			this.defaultValue = defaultValue;
			// The selection starts at the default, so a step the user never changes reports its
			// default value.
			selectValue = defaultValue;
			this.sound = sound;
			this.descriptionStep = description;
			this.isPlaying = isPlaying;
		}

		public float DefaultValue {
			// Setting the default also resets the selection and discards any earlier choice, so
			// set SelectValue after DefaultValue, not before.
			set{ defaultValue = value; selectValue = value; }
			get{ return defaultValue; }
		}

		public int Index {
			get{ return index; }
			set{ index = value; }
		}


		public float SelectValue {
			get{ return selectValue; }
			set{ selectValue = value; }
		}


		public string DescriptionStep {
			get{ return descriptionStep; }
			set{ descriptionStep = value; }
		}


		public SSSounds Sound {
			get{ return sound; }
			set{ sound = value; }
		}

		public bool IsPlaying {
			get{ return isPlaying; }
			set{ isPlaying = value; }
		}

		private float defaultValue;
		private int index;
		private float selectValue;
		private string descriptionStep;
		private SSSounds sound;
		private bool isPlaying;
	}
}
