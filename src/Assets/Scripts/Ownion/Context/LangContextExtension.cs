/*
 * Registers the language feature with the context. It binds the two language controllers to the
 * INITIALIZE and SWITCH_LANG ids and shares one LangModel. At start it dispatches INITIALIZE with
 * the translated file root and the default language.
 */
using Ownion.Context;
using OwnionLang.Controller;
using OwnionLang.Model;
using OwnionLang.Event;
using OwnionLang.Type.Enum;
using Ownion.Model;
using UnityEngine;
using Ownion.EventDispatcher;
namespace OwnionLang.Context
{
	public class LangContextExtension : AbstractContextExtension
	{
		/* Variables d'instance */
		private string _translatedFileRoot = "";
		private Language.LangParticles _defaultLang = Language.LangParticles.EN_US;

		/* Constructeur */
		public LangContextExtension(string translatedFileRoot, Language.LangParticles defaultLang = Language.LangParticles.EN_US)
		{
			_translatedFileRoot = translatedFileRoot;
			_defaultLang = defaultLang;
		}

		public override void BindExtensionControllers()
		{
			BindController<InitializeLangController>(LangEvent.INITIALIZE);
			BindController<SwitchLangController>(LangEvent.SWITCH_LANG);
		}

		public override void BindExtensionModels()
		{
			BindModelAsSingleton<LangModel>();
		}

		public override void BindExtensionServices()
		{
			// Nothing for now
		}

		public override void DispatchStartEvents(Dispatcher dispatcher)
		{
			// The default only applies when player preferences hold no saved language.
			dispatcher.Dispatch(new LangEvent(LangEvent.INITIALIZE, _translatedFileRoot, new Language(_defaultLang)));
		}
	}
}
