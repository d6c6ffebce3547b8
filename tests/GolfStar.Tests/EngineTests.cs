/*
 * Runs game scripts directly as the engine would: converting units by language, guarded value
 * holders, screen-scale constants, a line mesh rebuilt over time steps, a rotation applied in
 * LateUpdate, expansion-file loading, and finding the DataSet component. Private members are
 * reached through reflection where the engine would call them itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NetMessage;
using UnityEngine;
using Xunit;

namespace GolfStar.Tests
{
	// the engine-side scripts, called as the engine calls them, on the engine's stand-in
	public class EngineTests
	{
		[Fact]
		public void UnitsByLanguage()
		{
			CUnitManager units = new CUnitManager();
			// English units: 100 m becomes 109.4 yd, 10 m becomes 32.8084 ft, and 20 °C becomes 20
			// × 9/5 + 32 = 68 °F.
			units.SetOption(eLANGUAGE_CODE.LOCALE_ENG);
			Assert.Equal((109.4f, "yd"), (units.GetDistanceValue(100), units.GetDistanceUnitString()));
			Assert.Equal((32.8084f, "ft", "yd"), (units.GetHeightValue(10), units.GetHeightUnitString(), units.GetWindSpeedUnitString()));
			Assert.Equal(68f, units.GetTemperatureValue(20));

			// Japanese units show yards for distance and height but metres for wind, and keep
			// Celsius.
			units.SetOption(eLANGUAGE_CODE.LOCALE_JPN);
			Assert.Equal(("yd", "yd", "m"), (units.GetDistanceUnitString(), units.GetHeightUnitString(), units.GetWindSpeedUnitString()));
			Assert.Equal(20f, units.GetTemperatureValue(20));

			// Korean units leave metres unchanged.
			units.SetOption(eLANGUAGE_CODE.LOCALE_KOR);
			Assert.Equal((100f, "m", 10f, "m"), (units.GetDistanceValue(100), units.GetDistanceUnitString(), units.GetHeightValue(10), units.GetHeightUnitString()));
		}

		[Fact]
		public void GuardedValuesReadBackWhatWasSet()
		{
			EncryptionDataUShort guarded = new EncryptionDataUShort(1200);
			Assert.Equal(1200, guarded.GetData());
			// 65535, the largest ushort, is stored and read back unchanged.
			guarded.SetData(65535);
			Assert.Equal(65535, guarded.GetData());

			Ability ability = new Ability(new short[] { 10, -20, 30, 32767 });
			Assert.Equal(new short[] { 10, -20, 30, 32767 }, ability.GetAbility());
			ability[2] = 45;
			Assert.Equal((short)45, ability[2]);
			Assert.Equal(new short[] { 0, 0, 0, 0 }, new Ability().ability);
			// Ability holds exactly four values, so index 4 throws.
			Assert.Throws<IndexOutOfRangeException>(() => ability[4]);
			// SetAbilty given an array shorter than four throws as well.
			Assert.Throws<IndexOutOfRangeException>(() => ability.SetAbilty(new short[3]));
		}

		[Fact]
		public void VersionStringsAndGuiScale()
		{
			Assert.Equal("3.6.1", gs.CConst.CL_STR_VERSION_);
			Assert.Equal("3.6.1(r0)", gs.CConst.CL_STR_VERSION_LOG);
			// Both sides use float division by 1024 wide and 768 high.
			Assert.Equal((float)Screen.width / 1024, gs.CConst.GUI_SCALE);
			Assert.Equal((float)Screen.height / 768, gs.CConst.GUI_VSCALE);
		}

		[Fact]
		public void MuligunLineFillsTheMesh()
		{
			GameObject go = new GameObject("MuligunLine");
			MeshFilter filter = go.AddComponent<MeshFilter>();
			MeshRenderer renderer = go.AddComponent<MeshRenderer>();
			CMuligunLine line = go.AddComponent<CMuligunLine>();
			line.InitHole();
			line.Enable(true);
			// Five points on the z axis, one unit apart, followed by four updates of 0.5 s each.
			line.SetMuligunLine(new List<Vector3> { new Vector3(0, 0, 0), new Vector3(0, 0, 1), new Vector3(0, 0, 2), new Vector3(0, 0, 3), new Vector3(0, 0, 4) });
			for (int i = 0; i < 4; i++)
				line.UpdateTime(0.5f);

			Mesh mesh = filter.mesh;
			// 16 vertices in all, four per quad. The expected ones lie 0.1 either side of the path
			// in x, and vertices 4 and 6 are at z 0 and z 1.
			Assert.Equal(16, mesh.vertices.Length);
			Assert.Equal((-0.1f, 0f), (mesh.vertices[4].x, mesh.vertices[4].z));
			Assert.Equal((0.1f, 1f), (mesh.vertices[6].x, mesh.vertices[6].z));
			Assert.Equal((0.1f, 2f), (mesh.vertices[10].x, mesh.vertices[10].z));
			Assert.Equal(Vector2.right, mesh.uv[5]);
			// The range 6..12 picks the second quad's two triangles, 4-7-5 and 5-7-6.
			Assert.Equal(new[] { 4, 7, 5, 5, 7, 6 }, mesh.triangles[6..12]);
			Assert.Equal(122 / 255f, mesh.colors[7].g, 5);
			// the texture scrolls 0.1 a half second and wraps at -0.2
			Assert.Equal(-0.1f, renderer.material.mainTextureOffset.y, 5);

			// EnableRender switches the MeshRenderer off.
			line.EnableRender(false);
			Assert.False(renderer.enabled);
			// Instance is the component added above.
			Assert.Same(line, CMuligunLine.Instance);
		}

		[Fact]
		public void RotationTurnsTheTransformEachFrame()
		{
			ObjectRotationAnimation rotation = new GameObject("Windmill").AddComponent<ObjectRotationAnimation>();
			// The private velocity is set by reflection to 90 on y, and LateUpdate is invoked the
			// same way.
			typeof(ObjectRotationAnimation).GetField("m_RotateVelocity", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(rotation, new Vector3(0, 90, 0));
			MethodInfo lateUpdate = typeof(ObjectRotationAnimation).GetMethod("LateUpdate", BindingFlags.Instance | BindingFlags.NonPublic);

			lateUpdate.Invoke(rotation, null);
			Quaternion turned = rotation.transform.localRotation;
			// One call is expected to turn 90° about y, giving (0, sin 45°, 0, cos 45°) = (0,
			// 0.70711, 0, 0.70711).
			Assert.Equal((0f, 0.70711f, 0f, 0.70711f), ((float)Math.Round(turned.x, 5), (float)Math.Round(turned.y, 5), (float)Math.Round(turned.z, 5), (float)Math.Round(turned.w, 5)));
			lateUpdate.Invoke(rotation, null);
			// A second call gives 180°, where y is ±1, so only its absolute value is checked.
			Assert.Equal(1f, Math.Abs(rotation.transform.localRotation.y), 5);
		}

		[Fact]
		public void ExpansionFileLoadsToTheEnd()
		{
			// A unique temp folder per run, so runs don't share files.
			string folder = Path.Combine(Path.GetTempPath(), "golfstar-obb-" + Guid.NewGuid());
			string store = Path.Combine(folder, "store.obb");
			Directory.CreateDirectory(folder);
			File.WriteAllBytes(store, new byte[] { 1, 2, 3 });
			// The device path is only named here, and the check below expects the file there after
			// Initialize.
			GooglePlayDownloader.ExpansionFilePath = Path.Combine(folder, "device");
			GooglePlayDownloader.StoreMainOBB = store;
			try
			{
				ApkSplitLoader.Initialize();
				Assert.True(GooglePlayDownloader.IsExistsMainOBB(GooglePlayDownloader.ExpansionFilePath));

				ApkSplitLoader.StartLoad(new GameObject("Loader").AddComponent<CGameMain>());
				// The load is expected to reach End by the time StartLoad returns, with progress
				// reading 0.
				Assert.Equal(eLoadingProgress.End, ApkSplitLoader.pState);
				Assert.Equal(0f, ApkSplitLoader.GetProgress());
			}
			finally
			{
				// Deletes the folder and everything in it.
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void DataSetIsFoundOnItsObject()
		{
			DataSet data = new GameObject("DataSet").AddComponent<DataSet>();
			Assert.Same(data, DataSet.GetInstance());
		}
	}
}
