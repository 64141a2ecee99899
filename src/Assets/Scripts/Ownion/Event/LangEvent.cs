/*
 * Carries a language and an optional resource root for translated text files, under either the
 * INITIALIZE or the SWITCH_LANG id.
 */
using Ownion.Event;
using Ownion.Model;
using OwnionLang.Model;
using OwnionLang.Type.Enum;

namespace OwnionLang.Event
{
	public class LangEvent : MVCEvent
	{
		public static readonly int INITIALIZE = EventIdProvider.GetNextId("LangEvent.INIT");
		public static readonly int SWITCH_LANG = EventIdProvider.GetNextId("LangEvent.SWITCH");

		/* Variables d'instance */
		private string _fileRoot = "";
		public string fileRoot
		{
			get
			{
				return _fileRoot;
			}
		}

		private Language _lang = null;
		public Language lang
		{
			get
			{
				return _lang;
			}
		}



		public LangEvent(int id, string fileRoot, Language defaultLanguage) : base(id) 
		{
			_fileRoot = fileRoot;
			_lang = defaultLanguage;
		}

		/// <summary>
		/// Leaves fileRoot as an empty string, which InitializeModel still applies as the path
		/// because it only skips null.
		/// </summary>
		public LangEvent(int id, Language newLanguage) : base(id)
		{
			_lang = newLanguage;
		}
	}
}
