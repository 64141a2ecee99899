using UnityEngine;
using Ownion.Controller;
using OwnionLang.Model;
using OwnionLang.Event;
using Ownion.Event;
using OwnionLang.Type;
using OwnionLang.Type.Enum;
using Ownion.Model;

namespace OwnionLang.Controller
{
	public class SwitchLangController : AbstractController
	{
		private LangModel _langModel = null;

		public override void CreationComplete()
		{
			_langModel = GetModel<LangModel>();
		}

		public override void Execute()
		{
			LangEvent langEvent = GetEvent<LangEvent>();
			Language newLang = langEvent.lang;

			// Mise à jour de la sauvegarde
			PlayerPrefs.SetInt(LangModel.PLAYER_PREF_LANGUAGE_STORAGE_KEY, (int)newLang.particles);

			// Notifie le reste du monde du switch de langue
			Dispatcher.Dispatch(new LangEvent(LangEvent.INITIALIZE, langEvent.fileRoot, newLang));

			// On refresh la scène actuelle pour reload la langue
			UnityEngine.SceneManagement.SceneManager.LoadScene(0);
		}

		public override void Reset()
		{
		}
	}
}
