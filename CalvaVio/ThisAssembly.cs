/*
 * Exposes source-control and version details as compile-time constants nested under
 * ThisAssembly.Git; callers read them without any runtime lookup.
 */
#pragma warning disable 109
using System;
class ThisAssembly
{
	public ThisAssembly()
	{
	}
	public class Git
	{
		/// <summary>
		/// As const fields, these values are copied into any calling assembly when it compiles, so
		/// changing them needs those callers rebuilt.
		/// </summary>
		public const bool IsDirty = false;
		public const String IsDirtyString = "false";
		public const String Branch = "release-4.5.0-sr6";
		public const String Commit = "bb6ea9631";
		public const String Sha = "bb6ea96310831e0c64781d3405f724ecb4be9c44";
		public const String Commits = "224";
		public const String Tag = "release-4.5.0-sr6";
		public const String BaseTag = "release-4.5.0-sr6";
		public Git()
		{
		}
		public class BaseVersion
		{
			public const String Major = "4";
			public const String Minor = "5";
			public const String Patch = "0";
			public BaseVersion()
			{
			}
		}
		public class SemVer
		{
			public const String Major = "4";
			public const String Minor = "5";
			/// <summary>
			/// Holds the same value as Git.Commits, whereas BaseVersion.Patch is 0.
			/// </summary>
			public const String Patch = "224";
			public const String Label = "";
			public const String DashLabel = "";
			public const String Source = "File";
			public SemVer()
			{
			}
		}
	}
}
