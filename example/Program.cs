// The host's part: builds the scene that Unity's scene file would hold, runs the engine stand-in's
// frames and feeds them the touches of a script (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		int width = 768, height = 1024;
		float dpi = 160;
		RuntimePlatform platform = RuntimePlatform.Android;
		string data = "data", script = null;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--data": data = args[++i]; break;
				case "--dpi": dpi = float.Parse(args[++i], CultureInfo.InvariantCulture); break;
				case "--platform": platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[++i], true); break;
				case "--screen":
					string[] size = args[++i].Split('x');
					width = int.Parse(size[0]);
					height = int.Parse(size[1]);
					break;
				default: script = args[i]; break;
			}
		}
		Directory.CreateDirectory(data);
		Player.Configure(width, height, dpi, platform, Path.GetFullPath(data));
		BuildScene();
		Player.Frame();

		TextReader reader = script == null ? Console.In : new StreamReader(script);
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			Run(w);
		}
		Frames(1);
		return 0;
	}

	static float F(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Frames(float seconds)
	{
		for (int i = 0; i < Mathf.RoundToInt(seconds * 60); i++) Player.Frame();
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "tap":
				Player.MouseDown(F(w[1]), F(w[2]));
				Player.Frame();
				Player.MouseUp(F(w[1]), F(w[2]));
				Player.Frame();
				break;
			case "drag":
				float x1 = F(w[1]), y1 = F(w[2]), x2 = F(w[3]), y2 = F(w[4]);
				Player.MouseDown(x1, y1);
				Player.Frame();
				for (int i = 1; i <= 10; i++)
				{
					Player.MouseMove(x1 + (x2 - x1) * i / 10f, y1 + (y2 - y1) * i / 10f);
					Player.Frame();
				}
				Player.MouseUp(x2, y2);
				Player.Frame();
				break;
			case "wait":
				Frames(F(w[1]));
				break;
			case "answer":
				if (!AndroidDialog.AnswerOpen(w[1] == "yes")) Player.Print("error", "no dialog is open");
				break;
			case "message":
				GameObject target = GameObject.Find(w[1]);
				if (!target) Player.Print("error", "no object " + w[1]);
				else if (w.Length > 3) target.SendMessage(w[2], w[3]);
				else target.SendMessage(w[2]);
				break;
			case "shot":
				Player.SaveGui(Path.Combine(Application.persistentDataPath, w[1]));
				foreach (string text in Player.SceneText()) Player.Print("scene", text);
				break;
			default:
				Player.Print("error", "unknown command " + w[0]);
				break;
		}
	}

	// A blank placeholder texture of one colour of its own.
	static Texture2D Blank(string name, int w, int h)
	{
		Texture2D tex = new Texture2D(w, h);
		tex.name = name;
		int hash = 17;
		foreach (char ch in name) hash = hash * 31 + ch;
		Color c = new Color((hash & 255) / 255f, ((hash >> 8) & 255) / 255f, ((hash >> 16) & 255) / 255f, 1);
		Color[] pixels = new Color[w * h];
		for (int i = 0; i < pixels.Length; i++) pixels[i] = c;
		tex.SetPixels(pixels);
		tex.Apply();
		return tex;
	}

	static Mesh NewMesh(string name, Vector3 size)
	{
		Mesh mesh = new Mesh();
		mesh.name = name;
		mesh.bounds = new Bounds(Vector3.zero, size);
		return mesh;
	}

	static GameObject Add(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		return go;
	}

	static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	// A visible model part: mesh, renderer and material.
	static GameObject Model(string name, Vector3 position, Mesh mesh)
	{
		GameObject go = Add(name, position);
		go.AddComponent<MeshFilter>().mesh = mesh;
		go.AddComponent<MeshRenderer>();
		return go;
	}

	static void BuildScene()
	{
		GameObject camera = Add("Camera", new Vector3(0, 2.5f, -7f));
		camera.transform.eulerAngles = new Vector3(15, 0, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraMove>();
		ObjectCam objectCam = camera.AddComponent<ObjectCam>();

		Add<Advertisement>("Advertisement");
		Add<Core>("Core");
		GameObject sound = new GameObject("SoundClass");
		ParticleSystem particles = sound.AddComponent<ParticleSystem>();
		sound.AddComponent<SoundClass>().soundEmiter = particles;
		Add<GUI_Drawer>("GUI_Drawer").drawerTexture = Blank("drawer", 768, 400);

		GameObject rootModel = Add("rootModel", Vector3.zero);
		objectCam.target = rootModel;
		GameObject donutObject = Add("donutObject", Vector3.zero);
		Mesh tire = NewMesh("donut_tire", new Vector3(2, 0.8f, 2));
		GameObject donutModel = Model("donutModel", new Vector3(0, 0.4f, 0), tire);
		Material material = donutModel.renderer.material;
		material.mainTexture = Library.getGlaze(0, Core.TIRE_TYPE);
		material.SetTexture("_InsideTex", Library.getCake(0, Core.TIRE_TYPE));
		material.SetTexture("_DecalTex", Library.CLEAR_TEXTURE);
		material.SetTexture("_DecalTex2", Library.CLEAR_TEXTURE);
		donutModel.AddComponent<MeshCollider>();
		GameObject zigzag = Model("zigzag", new Vector3(0, 0.8f, 0), NewMesh("zigzag", new Vector3(2, 0.2f, 2)));
		zigzag.renderer.material.mainTexture = Core.Load("Zigzag/0") as Texture2D;
		GameObject[] toppings1 = new GameObject[8], toppings2 = new GameObject[20];
		for (int i = 1; i < 8; i++) toppings1[i] = Model("topping1_" + i, new Vector3(0, 1, 0), NewMesh("topping1_" + i, Vector3.one * 0.3f));
		for (int i = 1; i < 20; i++) toppings2[i] = Model("topping2_" + i, new Vector3(0, 1.1f, 0), NewMesh("topping2_" + i, Vector3.one * 0.3f));
		foreach (GameObject topping in toppings1) if (topping) topping.SetActive(false);
		foreach (GameObject topping in toppings2) if (topping) topping.SetActive(false);
		Mesh[] plates = { NewMesh("plate_simple", new Vector3(3, 0.1f, 3)), NewMesh("plate_spinned", new Vector3(3, 0.1f, 3)),
			NewMesh("plate_flower", new Vector3(3, 0.1f, 3)), NewMesh("plate_octagon", new Vector3(3, 0.1f, 3)) };
		GameObject plate = Model("plate", Vector3.zero, plates[1]);
		plate.renderer.material.mainTexture = PlateLibrary.getPlateTexture(1);
		GameObject plateShadow = Model("plateShadow", new Vector3(0, -0.05f, 0), NewMesh("plate_shadow", new Vector3(3.5f, 0, 3.5f)));
		plateShadow.renderer.material.mainTexture = PlateLibrary.getPlateShadowTexture(1);

		PlateLibrary plateLibrary = Add<PlateLibrary>("PlateLibrary");
		plateLibrary.plate1Mesh = plates[0];
		plateLibrary.plate2Mesh = plates[1];
		plateLibrary.plate3Mesh = plates[2];
		plateLibrary.plate4Mesh = plates[3];
		ModelCore modelCore = Add<ModelCore>("ModelCore");
		modelCore.rootModel = rootModel;
		modelCore.donutModel = donutModel;
		modelCore.donutMesh = donutModel.GetComponent<MeshFilter>();
		modelCore.tireMesh = tire;
		modelCore.fullMesh = NewMesh("donut_full", new Vector3(2, 0.8f, 2));
		modelCore.zigzagModel = zigzag;
		Models3D models3D = Add<Models3D>("Models3D");
		models3D.toppings1 = toppings1;
		models3D.toppings2 = toppings2;
		Plate_Core plateCore = Add<Plate_Core>("Plate_Core");
		plateCore.rootModel = rootModel;
		plateCore.donutModel = donutModel;
		plateCore.plateModel = plate;
		plateCore.plateMesh = plate.GetComponent<MeshFilter>();
		plateCore.plateShadowModel = plateShadow;
		plateCore.model_shadow_1 = Blank("model_shadow_1", 64, 64);
		plateCore.model_shadow_2 = Blank("model_shadow_2", 64, 64);
		ColorScreen colorScreen = Add<ColorScreen>("ColorScreen");
		colorScreen.rootModel = rootModel;
		colorScreen.donutObject = donutObject;
		colorScreen.donutModel = donutModel;
		PlateScreen plateScreen = Add<PlateScreen>("PlateScreen");
		plateScreen.donutObject = donutObject;
		plateScreen.plateObject = plate;
		plateScreen.textureType1 = PlateLibrary.getPlateTexture(1);
		plateScreen.textureType2 = PlateLibrary.getPlateTexture(2);
		plateScreen.textureType3 = PlateLibrary.getPlateTexture(3);
		Add<ColorPixer>("ColorPixer").donutModel = donutModel;
		Add<ModelScreen>("ModelScreen");
		Add<ShareScreen>("ShareScreen").donutModel = donutModel;
		Galery galery = Add<Galery>("Galery");
		galery.rootModel = rootModel;
		galery.donutObject = donutObject;
		galery.donutModel = donutModel;
		Add<Gallery>("Gallery").modelObject = donutModel;

		GUI_Drawer_Menu menu = Add<GUI_Drawer_Menu>("GUI_Drawer_Menu");
		menu.modelMenu = Add<GUI_Model>("modelMenu");
		menu.glazeMenu = Add<GUI_Glaze>("glazeMenu");
		menu.cake_Menu = Add<GUI_Cake_Color>("cake_Menu");
		menu.plateMenu = Add<GUI_Plate_Model>("plateMenu");
		menu.plate_color_Menu = Add<GUI_Plate_Color>("plate_color_Menu");
		menu.zigzag_Menu = Add<GUI_Zigzag>("zigzag_Menu");
		menu.model3D_1_Menu = Add<GUI_Models3D>("model3D_1_Menu");
		menu.model3D_2_Menu = Add<GUI_Models3D_2>("model3D_2_Menu");
		menu.sample_Menu = Add<GUI_Sample>("sample_Menu");
		menu.sample_1_Menu = Add<GUI_Sample_1>("sample_1_Menu");
		menu.share_Menu = Add<GUI_Share>("share_Menu");
		Add<GUI_Edit>("GUI_Edit");
		Add<GUI_Galery>("GUI_Galery");
		Add<GUI_STARS>("GUI_STARS").star_texture = Blank("stars", 256, 256);
		GUI_ModelScreen modelScreen = Add<GUI_ModelScreen>("GUI_ModelScreen");
		modelScreen.buttonTexture = Blank("button", 64, 64);
		modelScreen.leftTexture = Blank("left", 64, 64);
		modelScreen.rightTexture = Blank("right", 64, 64);
		modelScreen.titleTexture = Blank("title", 512, 256);
		GUI_ColorScreen colorGui = Add<GUI_ColorScreen>("GUI_ColorScreen");
		colorGui.leftTexture = modelScreen.leftTexture;
		colorGui.rightTexture = modelScreen.rightTexture;
		GUI_PlateScreen plateGui = Add<GUI_PlateScreen>("GUI_PlateScreen");
		plateGui.buttonTexture = modelScreen.buttonTexture;
		plateGui.leftTexture = modelScreen.leftTexture;
		plateGui.rightTexture = modelScreen.rightTexture;
		plateGui.titleTexture = modelScreen.titleTexture;
		plateGui.icon1 = plateScreen.textureType1;
		plateGui.icon2 = plateScreen.textureType2;
		plateGui.icon3 = plateScreen.textureType3;
		GUI_StartScreen startGui = Add<GUI_StartScreen>("GUI_StartScreen");
		startGui.titleTexture = modelScreen.titleTexture;
		startGui.newCakeTexture = Blank("newCake", 128, 128);
		startGui.galleryTexture = Blank("gallery", 128, 128);
		Add<PromoIcon>("PromoIcon");
		Add<GUICore>("GUICore");
		Add<Scale>("Scale");
	}
}
