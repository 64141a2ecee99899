// Does the host's part: a game's scene whose Ownion context runs LangContextExtension.
// Arguments: a language (such as FR_FR), a translation file's name, then keys.
using System;
using Ownion.Context;
using OwnionLang.Context;
using OwnionLang.Event;
using OwnionLang.Model;
using OwnionLang.Type.Enum;

namespace OwnionLang.Example
{
	public class Program
	{
		public static void Main(string[] args)
		{
			MVCContext context = StartScene(args);

			// As a language menu would
			Language newLang = new Language(Enum.Parse<Language.LangParticles>(args[0]));
			// Saves the chosen language, which the second StartScene call reads back, as a
			// reloaded scene would.
			context.dispatcher.Dispatch(new LangEvent(LangEvent.SWITCH_LANG, newLang));

			// Unity reloads scene 0, which starts a new context
			StartScene(args);
		}

		private static MVCContext StartScene(string[] args)
		{
			MVCContext context = new MVCContext(new LangContextExtension("JSON/OutputText/"));
			LangModel langModel = context.GetModel<LangModel>();
			int fileId = langModel.LoadFileFromName(args[1]);
			// Keys start at args[2]; the first two arguments are the language and the file name.
			for(int i = 2; i < args.Length; i++) Console.WriteLine(args[i] + ": " + langModel.GetText(fileId, args[i]));
			return context;
		}
	}
}
