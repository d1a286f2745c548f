/*
 * Static helpers: a cached lookup of a display name for an executable, plus small utilities for
 * arrays, rounding doubles to text and shortening version strings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace RSIWarrior.Common
{
	public class SystemTool
	{
		/// <summary>
		/// The cache is keyed by the exact path string passed in and guarded by the lock in
		/// GetProductName.
		/// </summary>
		private		static		IDictionary<string,string>	_productName = new Dictionary<string,string>();
		public static string GetProductName(string exeFile)
		{
			lock(_productName)
			{
				if(!_productName.ContainsKey(exeFile))
				{
					string productName = string.Empty;
					try
					{
						// Well-known Windows programs get fixed names, matched case-insensitively
						// on the file name. Others read the product name from the file's version
						// resource.
						switch(Path.GetFileName(exeFile).ToUpper())
						{
							case "IEXPLORE.EXE":
								productName = "Internet Explorer";
								break;
							case "EXPLORER.EXE":
								productName = "Windows Explorer";
								break;
							case "CALC.EXE":
								productName = "Windows Calculator";
								break;
							case "CMD.EXE":
								productName = "Windows Command Prompt";
								break;
							case "MSPAINT.EXE":
								productName = "Windows Paint";
								break;
							case "MSTSC.EXE":
								productName = "Windows Terminal Services Client";
								break;
							case "NOTEPAD.EXE":
								productName = "Windows Notepad";
								break;
							case "WORDPAD.EXE":
								productName = "Windows WordPad";
								break;
							default:
								productName = FileVersionInfo.GetVersionInfo(exeFile).ProductName;
								break;

						}
					}
					catch(Exception)
					{
						productName	= string.Empty;
					}
					finally
					{
						// This runs after success or failure. A null, empty or single-space name
						// falls back to the file name, so tool.exe stays tool.exe, and the
						// fallback is cached too.
						if((productName == null) || (productName == string.Empty) || (productName == " "))
							productName	= Path.GetFileName(exeFile);
					}
					_productName.Add(exeFile, productName);
				}
				return _productName[exeFile];
			}
		}

		public static T[] CollectionToArray<T>(ICollection<T> collection)
		{
			T[]	retVal	= new T[collection.Count];
			int	index	= 0;
			foreach(T item in collection)
				retVal[index++] = item;
			return retVal;
		}
		
		public static string DoubleToString(double x)
		{
			if(double.IsNaN(x) || double.IsInfinity(x))
				return x.ToString();
			// Math.Round defaults to rounding halves to even, so 2.5 gives 2 and 3.5 gives 4.
			return Math.Round(x,0).ToString();
		}

		public static T	RandomElement<T>(T[] array)
		{
			Random			r   = new Random();
			return array[r.Next(0, array.Length)];
		}

		public static string GetVersionStringFromFullVersion(string fullVersionString)
		{
			string	verString	= fullVersionString;
			string[]	verParts	= fullVersionString.Split('.');
			if(verParts.Length >= 2)
				verString = string.Format("{0}.{1}", verParts[0], verParts[1]);
			return verString;
		}

		public static T[] ArraySort<T>(T[] array)
		{
			// Sorts in place and returns the same array, not a copy.
			Array.Sort<T>(array);
			return array;
		}
	}
}
