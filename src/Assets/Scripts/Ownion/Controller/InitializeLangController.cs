/*
 * Sets up the shared LangModel at start: it uses the language saved in player preferences, or the
 * event's language if none is saved, plus the event's file root.
 */
using Ownion.Controller;
using OwnionLang.Model;
using OwnionLang.Event;
using OwnionLang.Type.Enum;
using Ownion.Model;
using UnityEngine;

namespace OwnionLang.Controller
{
	public class InitializeLangController : AbstractController
	{
		private LangModel _langModel = null;

		public override void CreationComplete()
		{
			_langModel = GetModel<LangModel>();
		}

		public override void Execute()
		{
			LangEvent langEvent = GetEvent<LangEvent>();

			Language defaultLang = langEvent.lang;
			// Languages are saved as ints, e.g. with nothing saved and default EN_US this reads 3,
			// which is EN_US.
			Language.LangParticles currentLangParticules = (Language.LangParticles)PlayerPrefs.GetInt(LangModel.PLAYER_PREF_LANGUAGE_STORAGE_KEY, (int)defaultLang.particles);
			Language currentLang = new Language(currentLangParticules);

			_langModel.InitializeModel(currentLang, langEvent.fileRoot);
		}

		public override void Reset()
		{
			// nothing
		}
	}
}
