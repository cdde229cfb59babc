using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Licensing
{
	internal sealed partial class CipherHelper
	{
		internal sealed partial class ClientOptions
		{
			#region Methods
			public CipherHelper.ConfigParser LoadEntry(string path)
			{
				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				SingletonHolder085.Invoke(fileStream, 0L, SingletonHolder085.Instance);
				byte[] array = new byte[SingletonHolder011.Invoke(fileStream, SingletonHolder011.Instance)];
				SingletonHolder045.Invoke(fileStream, array, 0, array.Length, SingletonHolder045.Instance);
				EnumeratorDispose.Invoke(fileStream, EnumeratorDispose.Instance);
				return this.CreateStreamWrapper(array);
			}

			public void Rewrite(string path)
			{
				this.LoadLicenseSettings(new CipherHelper.ConfigParser(path));
				if (IntComparer.Invoke(this.Description, IntComparer.Instance) > 0)
				{
					this.Description = this.ExpandValue(path, (string)this.Description);
				}
				if (IntComparer.Invoke(this.HeadValue, IntComparer.Instance) > 0)
				{
					this.HeadValue = this.ExpandValue(path, (string)this.HeadValue);
				}
				if (IntComparer.Invoke(StringConcat.Invoke(this.FooterText, StringConcat.Instance), IntComparer.Instance) > 0)
				{
					this.FooterText = this.ExpandValue(path, StringConcat.Invoke(this.FooterText, StringConcat.Instance));
				}
				if (IntComparer.Invoke(StringConcat.Invoke(this.BodyText, StringConcat.Instance), IntComparer.Instance) > 0)
				{
					this.BodyText = this.ExpandValue(path, StringConcat.Invoke(this.BodyText, StringConcat.Instance));
				}
				if (IntComparer.Invoke(StringConcat.Invoke(this.Caption, StringConcat.Instance), IntComparer.Instance) > 0)
				{
					this.Caption = this.ExpandValue(path, StringConcat.Invoke(this.Caption, StringConcat.Instance));
				}
				if (IntComparer.Invoke(this.DateFormat, IntComparer.Instance) > 0)
				{
					this.DateFormat = this.ExpandValue(path, (string)this.DateFormat);
				}
			}

			internal static void Initialize()
			{
				Bootstrapper.Initializer.Run();
			}

			internal static bool IsInstanceUnset()
			{
				return cachedInstance == null;
			}

			internal static CipherHelper.ClientOptions GetCachedInstance()
			{
				return (CipherHelper.ClientOptions)cachedInstance;
			}

			internal static void InvokeResolve(object node, object first, object second, object third)
			{
				((CipherHelper.ConfigNode)node).SetChild((string)first, (string)second, (string)third);
			}

			internal static int GetListCount(object list)
			{
				return ((List<string>)list).Count;
			}

			internal static object GetTextSourceValue(object holder)
			{
				return ((CipherHelper.BufferHolder)holder).GetKeyBytes();
			}

			internal static object GetTextSourceNext(object holder)
			{
				return ((CipherHelper.BufferHolder)holder).ReadKeyText();
			}

			internal static void LinkVisitor(object collection, object node)
			{
				((CipherHelper.ConfigCollection)collection).AddNode((CipherHelper.ConfigNode)node);
			}

			internal static object BoxColor(System.Drawing.Color color)
			{
				return CipherHelper.ColorConverter.ColorToHex(color);
			}

			internal static void WriteEntry(object parser, object writer)
			{
				((CipherHelper.ConfigParser)parser).WriteTo((TextWriter)writer);
			}

			internal static object ReadCarrierFromStream(object helper, object stream, bool flag)
			{
				return ((CipherHelper)helper).TransformMemoryStream((MemoryStream)stream, flag);
			}

			internal static void LoadEntryName(object parser, object name)
			{
				((CipherHelper.ConfigParser)parser).LoadFrom((string)name);
			}

			internal static object VisitLink(object collection, object name)
			{
				return ((CipherHelper.ConfigCollection)collection).Find((string)name);
			}

			internal static void ClearList(object list)
			{
				((List<string>)list).Clear();
			}

			internal static void AddTextSource(object holder, object text)
			{
				((CipherHelper.BufferHolder)holder).ParseProtectedKey((string)text);
			}

			internal static System.Drawing.Color UnboxColor(object value)
			{
				return CipherHelper.ColorConverter.HexToColor(value);
			}

			#endregion Methods
		}

		private struct MemoryRange
		{
			#region Fields
			public CipherHelper.SegmentEntry StartSegment;
			public CipherHelper.RegionEntry EndRegion;
			public nint Offset;
			#endregion Fields
		}

		internal struct ChunkDescriptor
		{
			#region Fields
			public nint Address;
			public CipherHelper.NameBuffer FirstName;
			public CipherHelper.NameBuffer SecondName;
			public int Length;
			#endregion Fields
		}

		internal struct FileFindRecord
		{
			#region Fields
			public nint Handle;
			public int Attributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string FileName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
			public string AlternateFileName;
			public uint CreationTime;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] Reserved;
			public int Flags;
			public uint LastAccessTime;
			public uint LastWriteTime;
			public nint Cookie;
			public CipherHelper.ChunkDescriptor CreatedChunk;
			public CipherHelper.ChunkDescriptor AccessedChunk;
			public CipherHelper.ChunkDescriptor ModifiedChunk;
			public bool IsDirectory;
			public CipherHelper.ChunkDescriptor SizeChunk;
			public CipherHelper.ChunkDescriptor ExtraChunk;
			public int Width;
			public int Height;
			#endregion Fields
		}

		private struct RenderState
		{
			#region Fields
			public uint Left;
			public uint Top;
			public char Prefix;
			public char Suffix;
			public byte Scale;
			public byte Weight;
			public uint RenderWidth;
			public uint RenderHeight;
			public uint Pitch;
			public uint Depth;
			public CipherHelper.StateFlags Style;
			public uint Mode;
			public nint Context;
			#endregion Fields
		}

		internal struct NameBuffer
		{
			#region Fields
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string Text;
			#endregion Fields
		}
	}
}
