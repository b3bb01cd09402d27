/*
 * A process-wide singleton that holds looping MediaPlayers for speech and three noise sounds,
 * indexed by SSSounds values, plus a saved playback position for each sound. GetInstance builds
 * and prepares the four players on its first call only, using that call's context and the current
 * language; later calls ignore their context. Play seeks to the saved position before starting,
 * and Pause stores the current position, so each sound resumes where it stopped.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Media;
using System.Collections.Generic;
using Android.App;
using Android.Widget;


namespace BelleVo.Droid
{
	public class SSSoundManager
	{
		/// <summary>
		/// Both lists are indexed by the int value of SSSounds and must stay in step.
		/// </summary>
		private List<MediaPlayer> playersList;
		private List<int> filePositionList;
		private static SSSoundManager instance;

		public SSSoundManager ()
		{
		}

		public static SSSoundManager GetInstance(Context ctx){
			if (instance == null) {
				instance = new SSSoundManager ();
				instance.playersList = new List<MediaPlayer> ();
				instance.filePositionList = new List<int> ();

				MediaPlayer mpSpeech;
				if (SSUtils.CurrentLanguage == Language.Dutch) {
					mpSpeech = InitMP (ctx, "Sounds/Dutch_Running_speech.mp3");
				} else {
					mpSpeech = InitMP (ctx, "Sounds/Running_speech.mp3");
				}
				var random = new Random();
				// Speech starts at a random point: shift runs from 0.00 to 0.99, so a 60000 ms
				// file starts somewhere from 0 to 59400 ms.
				double shift = random.Next(0,100) / 100d;
				instance.filePositionList.Insert((int)SSSounds.Speech, (int)(mpSpeech.Duration * shift));
				instance.playersList.Insert((int)SSSounds.Speech, mpSpeech);

				var mpRestaurant = InitMP (ctx, "Sounds/Restaurant_noise.mp3");
				// Each noise sound starts from the new player's own position.
				instance.filePositionList.Insert((int)SSSounds.RestaurantNoise, mpRestaurant.CurrentPosition);
				instance.playersList.Insert((int)SSSounds.RestaurantNoise, mpRestaurant);

				var mpTraffic = InitMP (ctx, "Sounds/Traffic_noise.mp3");
				instance.filePositionList.Insert ((int)SSSounds.TrafficNoise, mpTraffic.CurrentPosition);
				instance.playersList.Insert ((int)SSSounds.TrafficNoise, mpTraffic);

				var mpWhite = InitMP (ctx, "Sounds/White_noise.mp3");
				instance.filePositionList.Insert ((int)SSSounds.WhiteNoise, mpWhite.CurrentPosition);
				// Add rather than Insert: this relies on WhiteNoise being the next index after the
				// three already inserted, so list order must follow the SSSounds values.
				instance.playersList.Add (mpWhite);
			}

			return instance;
		}

		/// <summary>
		/// Loads an asset into a new player set to loop, and prepares it synchronously. The asset
		/// descriptor is closed once SetDataSource has the data.
		/// </summary>
		public static MediaPlayer InitMP(Context ctx, string nameFile){
			var assetDescriptor = ctx.Assets.OpenFd (nameFile);
			var mp = new MediaPlayer ();
			mp.Reset ();
			mp.SetDataSource (assetDescriptor.FileDescriptor, assetDescriptor.StartOffset, assetDescriptor.Length);
			assetDescriptor.Close ();
			mp.Looping = true;
			mp.Prepare ();
			return mp;
		}

		public void Play(SSSounds sound, float volume){
			var player = playersList [(int)sound];
			// The value goes straight to MediaPlayer.SetVolume, which takes a linear gain where 0
			// is silent and 1 is full scale.
			player.SetVolume (volume, volume);
			// Resumes from the position saved by Pause, or from the start position set in
			// GetInstance.
			player.SeekTo (filePositionList[(int)sound]);
			player.Start ();
		}

		public void Pause(SSSounds sound){
			var player = playersList [(int)sound];
			filePositionList [(int)sound] = player.CurrentPosition;
			player.Pause ();
		}

		public void SetVolume(SSSounds sound, float volume){
			var player = playersList [(int)sound];
			player.SetVolume (volume, volume);
		}

		public bool isPlaying(SSSounds sound){
			var player = playersList [(int)sound];
			return player.IsPlaying;
		}

		public MediaPlayer GetPlayer(SSSounds sound){
			return playersList [(int)sound];
		}
		/// <summary>
		/// Checks the on ear phones.
		/// </summary>
		/// <returns><c>true</c>, if on ear phones was checked, <c>false</c> otherwise.</returns>
		/// <param name="ctx">Context.</param>
		public static bool checkOnEarphones(Context ctx){
			// Registering a null receiver returns the last sticky headset-plug broadcast without
			// listening for new ones, and state 1 means plugged. Any exception, including a null
			// intent when no such broadcast exists yet, gives false.
			try{
				var filter = new IntentFilter (Intent.ActionHeadsetPlug);
				Intent headsetState = ctx.RegisterReceiver (null, filter);
				bool plugged = headsetState.GetIntExtra ("state", 0) == 1;
				return plugged;
			}catch(Exception){
				return false;
			}
		}
	}
}
