/*
 * Pairs a byte key with an element kind and an implementation type: MatchesKey compares candidate
 * bytes against the key, and CreateInstance builds an ElementBox by passing this entry, plus Owner
 * when set, to the implementation type's constructor.
 */
using System;

using GarriTor.MP4Toolkit;
using GarriTor.Container;
#pragma warning disable 1591
namespace Codec
{
	/// <summary>
	/// 信息单元。
	/// </summary>
	internal sealed class ActivatorEntry
	{
		/// <summary>
		/// 信息单元内容。
		/// </summary>
		public byte[] Key;
		
		/// <summary>
		/// 容器值类型。
		/// </summary>
		public ElementType Kind;
		
		/// <summary>
		/// 实现类型。
		/// </summary>
		public Type TargetType;
		/// <summary>
		/// When non-null, passed as a second constructor argument, so TargetType then needs a
		/// constructor taking two arguments.
		/// </summary>
		public object Owner;
		
		/// <summary>
		/// 使用实现类型创建元素实例。
		/// </summary>
		/// <returns>新建的<seealso cref="ElementBox"/>实例。</returns>
		public ElementBox CreateInstance()
		{
			// 声明变量。
			object[] oucs=null;
			
			// A missing implementation type throws instead of returning null.
			if(TargetType==null)
			{
				throw new Exception(StreamState3.FormatText<object,string>(SLConfigDescriptor.Ⴐ(1875775480,8,null),(object)Kind,317,280));
			}
			else if(Owner==null)
			{
				oucs=new object[1]{this};
			}
			else
			{
				oucs=new object[2]{this,Owner};
			}
			
			// 创建实例。
			return Activator.CreateInstance(TargetType,oucs) as ElementBox;
		}
		
		/// <summary>
		/// 比较数据是否相等
		/// </summary>
		/// <param name="someData">要比较的数据</param>
		/// <returns>相等则返回true,否则返回false.</returns>
		public bool MatchesKey(byte[] someData)
		{
			// Differing lengths return false before any byte is indexed, e.g. a 3-byte candidate
			// never matches a 4-byte key.
			if(someData.Length!=Key.Length)
			{
				return false;
			}
			
			// 定义变量。
			int i=0;
			while(i<someData.Length)
			{
				// 比较数据值。
				if(someData[i]!=Key[i])
				{
					return false;
				}
				i++;
			}
			
			// 匹配成功。
			return true;
		}
		public override string ToString()
		{
			return StreamState3.FormatText<object,string>(TypeBuilder.Ⴓ(1105746325,5,typeof(EditBox),null),(object)Kind,552,525);
		}
		
	}
}
