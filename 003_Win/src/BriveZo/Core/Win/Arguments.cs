/*
 * Parses command-line arguments into a case-insensitive dictionary of option names to values, read
 * through the indexer, which yields null for absent options. An option starts with / or - and
 * takes its value after = or :, or from the next plain argument. An option with no value is stored
 * as "true", and the first occurrence of a repeated option wins.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace BriveZo.Core.Win
{
	public class Arguments
	{
		private StringDictionary _args;
		public string this[string param] { get { return _args[param]; } }

		public Arguments(IEnumerable<string> args)
		{
			_args = new StringDictionary();
			Regex optionSplitter = new Regex(@"^/|^-|=|:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			Regex quoteRemover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			string currentOption = null;
			foreach (string arg in args)
			{
				// Split stops at three parts, so "/path:C:\x" gives "", "path", "C:\x" with the
				// drive colon kept; "-v" gives two parts and a plain word gives one.
				string[] parts = optionSplitter.Split(arg, 3);
				switch (parts.Length)
				{
					case 1:
						if (currentOption != null)
						{
							if (!_args.ContainsKey(currentOption))
							{
								parts[0] = quoteRemover.Replace(parts[0], "$1");
								_args.Add(currentOption, parts[0]);
							}
							currentOption = null;
						}
						break;
					case 2:
						if (currentOption != null && !_args.ContainsKey(currentOption)) _args.Add(currentOption, "true");
						currentOption = parts[1];
						break;
					case 3:
						if (currentOption != null && !_args.ContainsKey(currentOption)) _args.Add(currentOption, "true");
						currentOption = parts[1];
						if (!_args.ContainsKey(currentOption))
						{
							parts[2] = quoteRemover.Replace(parts[2], "$1");
							_args.Add(currentOption, parts[2]);
						}
						currentOption = null;
						break;
				}
			}
			if (currentOption != null && !_args.ContainsKey(currentOption)) _args.Add(currentOption, "true");
		}
	}
}
