using System;
using System.Linq;
using System.Reflection;
using DRADEREX.Pathfinder.Data.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Resources.Strings;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// Every text of the string resources is found under the manifest name its ResourceManager asks for.
	/// </summary>
	public class ResourceTests
	{
		[Theory]
		[InlineData(typeof(FormResource), 394)]
		[InlineData(typeof(MessageResource), 125)]
		[InlineData(typeof(Captions), 1)]
		[InlineData(typeof(ParameterResource), 286)]
		public void EveryStringPropertyReturnsText(Type resource, int count)
		{
			PropertyInfo[] texts = resource.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
				.Where(p => p.PropertyType == typeof(string)).ToArray();
			Assert.Equal(count, texts.Length);
			Assert.All(texts, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
		}
	}
}
