/*
 * Gives the SAM scene its chip handling: it finds SAMGameScene on its own GameObject and maps
 * every user to local position 0.
 */
using Casino;
using Sfs2X.Entities;

namespace Sam
{
	/// <summary>
	/// Sam casino chip controller.
	/// </summary>
	public class SAMChipController : CasinoChipController
	{
		private GameScene _samGameScene;

		protected override GameScene GameScene {
			get {
				if (_samGameScene == null) {
					_samGameScene = GetComponent<SAMGameScene> ();
				}
				return _samGameScene;
			}
		}

		public override int GetCasinoLocalPosition (User user)
		{
			return 0;
		}
	}
}
