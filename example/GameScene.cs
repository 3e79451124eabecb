// The start's scene builder: the game scene and its prefabs, built from the game's classes and wired
// as the scene file would hold them. No game logic lives here.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the objects made for one Load: Build creates them under inactive roots, all fields are
/// wired, and only then are the roots turned on. Every assignment in Build is therefore in place
/// before any component is activated.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// Every object made by Root, in creation order. Prefab objects are not added here, so Load
    /// never activates them.
    /// </summary>
    static readonly List<GameObject> roots = new List<GameObject>();

    /// <summary>
    /// Calls the [RuntimeInitializeOnLoadMethod] methods, builds the scene and activates it, as the
    /// engine does when the game scene loads. The first frame then runs Start.
    /// </summary>
    public static void Load()
    {
        // Scans the assembly that holds GameInitializer for static methods, public or not, that
        // carry the attribute. Each is invoked with no arguments, in the order reflection returns
        // them, before Build runs. Any static state they prepare therefore exists before a
        // component is created.
        foreach (Type type in typeof(GameInitializer).Assembly.GetTypes())
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (method.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>() != null) method.Invoke(null, null);

        // Clearing first means a repeated Load activates only the roots of its own Build, not
        // those left from an earlier one.
        roots.Clear();
        // The material of the blocks' atlas, the scene's asset.
        BlockRenderer.material = new Material { name = "Blocks" };
        // The material is assigned before Build, so it is already set when Display adds the first
        // BlockRenderer components.
        Build();
        // Roots are activated in creation order: Sky, UI, Player, Lower Highlight, Upper
        // Highlight, Breaking Effect, then Game, which carries GameInitializer.
        foreach (GameObject root in roots) root.SetActive(true);
        // The inventory screens are built open, so that their slots register, and are closed once
        // the first frame has run.
        PlayerLoop.Step(0);
        // The static instance fields are read here, after the zero-length step above, so they must
        // be set by then. ChestInventoryManager sets its own in OnAwake. Only the panel rootObject
        // is closed; the manager object stays active. The hotbar is not listed because its panel
        // is built inactive.
        foreach (InventoryManager screen in new InventoryManager[] { StandardInventoryManager.instance, ChestInventoryManager.instance, CraftingInventoryManager.instance, FurnaceInventoryManager.instance })
            screen.rootObject.SetActive(false);
    }

    /// <summary>
    /// Builds the sections in a fixed order: sky, interface, player, game object. Later sections
    /// use locals from earlier ones: hotbarObject in chat, menu and pause; clouds, axis and
    /// sunLight in SettingsLoader; headTest in DayClock; controls in LoadingScreen and
    /// AndroidInputLoader. A section cannot move ahead of the locals it reads.
    /// </summary>
    static void Build()
    {
        // The sky.
        GameObject sky = Root("Sky");
        // The sky dome's mesh filter and renderer sit on the same object as the Welkien component
        // that draws into them.
        GameObject welkienObject = Child("Welkien", sky);
        welkienObject.AddComponent<MeshFilter>();
        welkienObject.AddComponent<MeshRenderer>();
        Welkien welkien = welkienObject.AddComponent<Welkien>();
        welkien.size = 400;
        welkien.scale = new Vector2(1, 1);
        welkienObject.AddComponent<WelkienPosFollow>();
        // Sun and Stars hang under one axis object, so turning that transform moves both.
        // WelkienHeadTest and SettingsLoader are both given this same transform.
        GameObject axis = Child("Welkien Axis", sky);
        GameObject sun = Child("Sun", axis);
        Light sunLight = sun.AddComponent<Light>();
        sunLight.type = LightType.Directional;
        GameObject stars = Child("Stars", axis);
        GameObject clouds = Child("Clouds", sky);
        clouds.AddComponent<MeshFilter>();
        clouds.AddComponent<MeshRenderer>();
        clouds.AddComponent<WelkienClouds>();
        // The clouds are a sibling of the axis, not a child, so rotating the axis leaves them in
        // place. CloudFollow keeps them at height 120.
        clouds.AddComponent<CloudFollow>().height = 120;
        WelkienLighting lighting = sky.AddComponent<WelkienLighting>();
        lighting.skyLight = sunLight;

        // The interface.
        GameObject ui = Root("UI");
        // The hotbar panel starts inactive; it is handed to HotbarInventoryManager as its
        // rootObject further down.
        GameObject hotbarObject = Child("Hotbar", ui);
        GameObject hotbarPanel = Child("Hotbar Panel", hotbarObject);
        hotbarPanel.SetActive(false);
        // The tooltip text is a child of UI, not of the hotbar, so hiding hotbarObject leaves it
        // alone. HideUIToggle lists it separately for that reason.
        Text hotbarTooltipText = Label("Hotbar Tooltip", ui);
        HotbarTooltip hotbarTooltip = hotbarTooltipText.gameObject.AddComponent<HotbarTooltip>();
        hotbarTooltip.text = hotbarTooltipText;

        GameObject loadingObject = Child("Loading Screen", ui);
        // LoadingScreen sits on the UI root, not on the object it shows and hides. Its bar runs
        // from 0 to a maximum of 30.
        LoadingScreen loading = ui.AddComponent<LoadingScreen>();
        loading.loadingScreen = loadingObject;
        loading.loadingMessage = Label("Loading Message", loadingObject);
        loading.loadingBar = Bar("Loading Bar", loadingObject, 30);

        ChatManager chat = ui.AddComponent<ChatManager>();
        chat.notif = Label("Chat Notification", ui);
        // The chat display starts inactive. Its text, limit label and input field are children, so
        // they appear only with it.
        chat.display = Child("Chat Display", ui);
        chat.display.SetActive(false);
        chat.chat = Label("Chat", chat.display);
        chat.limit = Label("Chat Limit", chat.display);
        chat.messageField = Child("Chat Field", chat.display).AddComponent<InputField>();
        chat.messageField.characterLimit = 128;
        // Both input field events pass the text, which these lambdas discard; the ChatManager
        // methods take no argument.
        chat.messageField.onValueChanged.AddListener((e) => chat.OnFieldChange());
        chat.messageField.onEndEdit.AddListener((e) => chat.OnFieldClose());
        // Chat, inventory menu and pause menu each receive their own array holding the hotbar.
        chat.objectsToHide = new GameObject[] { hotbarObject };

        GameObject inventoryObject = Child("Inventory", ui);
        InventoryMenuController menu = inventoryObject.AddComponent<InventoryMenuController>();
        // Each screen is a child of Inventory with its own "<name> Panel" child as rootObject, for
        // example "Chest" and "Chest Panel".
        menu.Standard = Screen<StandardInventoryManager>("Standard", inventoryObject);
        menu.Chest = Screen<ChestInventoryManager>("Chest", inventoryObject);
        menu.Crafting = Screen<CraftingInventoryManager>("Crafting", inventoryObject);
        menu.Furnace = Screen<FurnaceInventoryManager>("Furnace", inventoryObject);
        menu.objectsToHide = new GameObject[] { hotbarObject };
        // The furnace logic is added to the Furnace screen object. Its two bars (maximum 1) are
        // parented to that screen's panel, so they open and close with it.
        FurnaceManager furnace = menu.Furnace.gameObject.AddComponent<FurnaceManager>();
        furnace.progressBar = Bar("Furnace Progress", menu.Furnace.rootObject, 1);
        furnace.fuelBar = Bar("Furnace Fuel", menu.Furnace.rootObject, 1);
        Child("Inventory Selector", inventoryObject).AddComponent<InventorySelector>();
        Text tooltipText = Label("Inventory Tooltip", inventoryObject);
        InventoryTooltip tooltip = tooltipText.gameObject.AddComponent<InventoryTooltip>();
        tooltip.text = tooltipText;
        // The tooltip is offset 16 units up from its anchor.
        tooltip.offset = new Vector3(0, 16, 0);
        tooltip.extendedDisplay = Child("Item Details", inventoryObject);
        tooltip.extendedTitle = Label("Item Title", tooltip.extendedDisplay);
        tooltip.extendedDiscription = Label("Item Description", tooltip.extendedDisplay);
        tooltip.extendedStats = Label("Item Stats", tooltip.extendedDisplay);

        // The hotbar manager is added after the menu screens and drives the same hotbar object
        // that the menus hide.
        HotbarInventoryManager hotbar = hotbarObject.AddComponent<HotbarInventoryManager>();
        hotbar.rootObject = hotbarPanel;
        hotbar.highlight = Child("Hotbar Highlight", hotbarObject).transform;
        // A blank 32 by 32 texture becomes the slot sprite, pivoted at its centre.
        hotbar.overrideSlotTexture = Sprite.Create(new Texture2D(32, 32) { name = "hotbar-slot" }, new Rect(0, 0, 32, 32), new Vector2(0.5f, 0.5f));

        GameObject pausePanel = Child("Pause Menu", ui);
        pausePanel.SetActive(false);
        // The pause panel is also published through the static MenuObjects.PauseMenu.
        MenuObjects.PauseMenu = new OcularMenu { panel = pausePanel };
        PauseMenuController pause = ui.AddComponent<PauseMenuController>();
        pause.objectsToHide = new GameObject[] { hotbarObject };
        GameObject lanObject = Child("LAN Menu", ui);
        lanObject.SetActive(false);
        LANMenuDisplay lan = ui.AddComponent<LANMenuDisplay>();
        lan.displayObject = lanObject;
        lan.displayText = Label("LAN Text", lanObject);
        // Method groups such as pause.CloseMenu and lan.Show convert to UnityAction, so each
        // button calls the method directly.
        LabelledButton("Resume", pausePanel, pause.CloseMenu);
        LabelledButton("Open to LAN", pausePanel, lan.Show);
        // The LAN close button just deactivates its own panel; no LANMenuDisplay method is called.
        LabelledButton("Close LAN", lanObject, () => lanObject.SetActive(false));

        SignPlaceManager sign = ui.AddComponent<SignPlaceManager>();
        sign.overlay = Child("Sign Dialog", ui);
        sign.overlay.SetActive(false);
        sign.displayText = Label("Sign Text", sign.overlay);
        sign.field = Child("Sign Field", sign.overlay).AddComponent<InputField>();
        sign.field.characterLimit = 64;
        // Each edit calls OnFieldEdit, and both ending the edit and the Place Sign button call
        // Close.
        sign.field.onValueChanged.AddListener((e) => sign.OnFieldEdit());
        sign.field.onEndEdit.AddListener((e) => sign.Close());
        LabelledButton("Place Sign", sign.overlay, sign.Close);

        GameObject flash = Child("Screen Flash", ui);
        // A blank 1 by 1 sprite is the flash image.
        flash.AddComponent<Image>().sprite = Sprite.Create(new Texture2D(1, 1) { name = "red flash" }, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        SurvivorScreenFlash screenFlash = flash.AddComponent<SurvivorScreenFlash>();
        screenFlash.startThickness = 0.5f;
        // The start colour is red with zero alpha, so the flash begins invisible.
        screenFlash.startColor = new Color(1, 0, 0, 0);
        // The bubble bar and both overlays start inactive and are handed to DamageChecks in the
        // player section.
        GameObject bubbles = Child("Bubble Bar", ui);
        bubbles.SetActive(false);
        GameObject drown = Child("Drown Overlay", ui);
        drown.SetActive(false);
        GameObject smother = Child("Smother Overlay", ui);
        smother.SetActive(false);
        // The two touch roots are handed to AndroidInputLoader; the dig and place buttons are
        // added under Touch Action later.
        GameObject touchMovement = Child("Touch Movement", ui);
        GameObject touchAction = Child("Touch Action", ui);

        // The player.
        GameObject player = Root("Player");
        // The player root starts 70 units up.
        player.transform.position = new Vector3(0, 70, 0);
        GameObject head = Child("Head", player);
        // The head carries the MainCamera tag and the Camera component, 1.1 above the player root.
        head.tag = "MainCamera";
        head.transform.localPosition = new Vector3(0, 1.1f, 0);
        Camera camera = head.AddComponent<Camera>();
        FirstPersonPlayerController controls = player.AddComponent<FirstPersonPlayerController>();
        controls.controller = player.AddComponent<CharacterController>();
        // The controller starts marked as grounded.
        controls.controller.isGrounded = true;
        controls.playerCamera = camera;
        // The loading screen is given the controls only here, because it was built before the
        // player existed.
        loading.playerControls = controls;
        player.AddComponent<PlayerReference>().head = head.transform;
        PlayerPosSync sync = player.AddComponent<PlayerPosSync>();
        sync.player = player.transform;
        sync.cam = head.transform;
        player.AddComponent<SurvivorFallDamage>();
        DamageChecks damage = player.AddComponent<DamageChecks>();
        damage.drownEffect = drown;
        damage.smotherEffect = smother;
        damage.bubbleDisplay = bubbles;
        // The bubble slider runs from 0 to 20.
        damage.bubbleSlider = Bar("Bubbles", bubbles, 20);
        controls.damageChecks = damage;
        player.AddComponent<HealthManager>();
        CurrentPosHighlighting highlighting = player.AddComponent<CurrentPosHighlighting>();
        // The highlights are separate roots rather than children of the player, so they do not
        // move with it.
        highlighting.lowerHighLight = Root("Lower Highlight").transform;
        highlighting.upperHighLight = Root("Upper Highlight").transform;
        WalkSoundEffect steps = player.AddComponent<WalkSoundEffect>();
        steps.offset = new Vector3(0, 0.5f, 0);
        steps.downPark = 1;
        player.AddComponent<CubicChunkLoader>();
        player.AddComponent<ChunkStreamFeed>();

        // Block editing sits on the head with a range of 5. Its breaking effect is a separate
        // root.
        WorldEdit edit = head.AddComponent<WorldEdit>();
        edit.range = 5;
        GameObject breaking = Root("Breaking Effect");
        edit.effect = breaking.AddComponent<BreakingEffect>();
        // The in-hand display is a child of the head with no collider, placed right, down and
        // forward of the camera.
        hotbar.handDisplay = Display("Hand", head, false);
        hotbar.handDisplay.transform.localPosition = new Vector3(0.5f, -0.4f, 0.8f);

        WelkienHeadTest headTest = head.AddComponent<WelkienHeadTest>();
        // Each band uses the same key layout from Band, with different night and day colours.
        headTest.skyBand = Band(new Color(0.05f, 0.05f, 0.15f, 1), new Color(0.5f, 0.75f, 1, 1));
        headTest.groundBand = Band(new Color(0.02f, 0.02f, 0.05f, 1), new Color(0.6f, 0.7f, 0.8f, 1));
        headTest.groundBandSet = Band(new Color(0.02f, 0.02f, 0.05f, 1), new Color(0.4f, 0.5f, 0.6f, 1));
        headTest.lightColorBand = Band(new Color(0.4f, 0.4f, 0.6f, 1), new Color(1, 0.95f, 0.85f, 1));
        headTest.lightLevelBand = Band(new Color(0, 0, 0, 1), new Color(1, 1, 1, 1));
        headTest.axisObject = axis.transform;
        headTest.starObject = stars;
        // Light runs between 0.1 and 1.
        headTest.maxLight = 1;
        headTest.minLight = 0.1f;

        // The game object.
        GameObject game = Root("Game");
        // ItemTextures reads ItemIndex.itemDataBuffer at this moment, so only items already in
        // that buffer get a texture.
        game.AddComponent<ItemTextureLibrary>().textures = ItemTextures();
        game.AddComponent<ItemLoader>();
        game.AddComponent<RecipeLoader>();
        SettingsLoader settings = game.AddComponent<SettingsLoader>();
        settings.cloudObject = clouds;
        settings.welkienAxis = axis.transform;
        settings.sunLight = sunLight;
        game.AddComponent<BackgroundServerLoader>();
        // PlayerManager receives an inactive prefab, not a scene object.
        game.AddComponent<PlayerManager>().playerPrefab = PlayerPrefab();
        game.AddComponent<PlayerDataManager>();
        game.AddComponent<DayClock>().welkienHT = headTest;
        game.AddComponent<DoorManager>();
        // Particles are registered by name, "ascend" and "damage", each with an inactive prefab
        // holding a ParticleSystem.
        game.AddComponent<ParticleSpawner>().particles = new ParticleInfo[]
        {
            new ParticleInfo { name = "ascend", prefab = Particle("ascend") },
            new ParticleInfo { name = "damage", prefab = Particle("damage") }
        };
        game.AddComponent<HostileSpawning>();
        game.AddComponent<PassiveSpawning>();
        game.AddComponent<DynamicLightSimulation>();
        // HideUIToggle switches the hotbar, the hotbar tooltip and the chat notification.
        game.AddComponent<HideUIToggle>().objectsToToggle = new GameObject[] { hotbarObject, hotbarTooltipText.gameObject, chat.notif.gameObject };
        AndroidInputLoader android = game.AddComponent<AndroidInputLoader>();
        android.androidInput_Movement = touchMovement;
        android.androidInput_Action = touchAction;
        android.controller = controls;
        // Pointer down and up on the touch buttons map to WorldEdit's left and right click down
        // and up methods.
        TouchButton("Touch Dig", touchAction, edit.LeftClick_Down, edit.LeftClick_Up);
        TouchButton("Touch Place", touchAction, edit.RightClick_Down, edit.RightClick_Up);
        // GameInitializer is the last component added to the Game object.
        game.AddComponent<GameInitializer>();

        // Prefab registration runs after the scene objects are built but before Load activates any
        // root.
        RegisterEntities();
        RegisterEntityBlocks();
    }

    /// <summary>
    /// Entity ids used here: 0 cow, 1 floating item, 2 pig, 3 chicken, 4 zombie, 5 hell zombie.
    /// Passive creatures get damage strength 0, the zombie 2 and the hell zombie 3.
    /// </summary>
    static void RegisterEntities()
    {
        Drifture.EntityManager.RegisterPrefab(0, Creature<CowEntity>("Cow", 0));
        Drifture.EntityManager.RegisterPrefab(2, Creature<PigEntity>("Pig", 0));
        Drifture.EntityManager.RegisterPrefab(3, Creature<ChickenEntity>("Chicken", 0));
        Drifture.EntityManager.RegisterPrefab(4, Creature<ZombieEntity>("Zombie", 2));
        Drifture.EntityManager.RegisterPrefab(5, Creature<HellZombieEntity>("Hell Zombie", 3));

        // The floating item has a Rigidbody, a collection range of 1.5 and a display without a
        // collider.
        GameObject item = Prefab("Floating Item");
        item.AddComponent<Rigidbody>();
        FloatingItemEntity floating = item.AddComponent<FloatingItemEntity>();
        floating.collectRange = 1.5f;
        floating.display = Display("Item Display", item, false);
        Drifture.EntityManager.RegisterPrefab(1, item);
    }

    /// <summary>
    /// Entity block ids registered here: 20 torch, 45 door, 46 sign, and 30 to 34 for spawn
    /// markers.
    /// </summary>
    static void RegisterEntityBlocks()
    {
        GameObject torch = Prefab("Torch");
        torch.AddComponent<TorchEntity>();
        // The torch light is a point light with range 16, on a child of the prefab.
        Light torchLight = Child("Torch Flame", torch).AddComponent<Light>();
        torchLight.type = LightType.Point;
        torchLight.range = 16;
        EntityBlockBase.RegisterPrefab(20, torch);

        GameObject door = Prefab("Door");
        // Both door parts carry the "Entity Block" tag and a BoxCollider. The upper part, one unit
        // higher, refers back to the door through master.
        door.tag = "Entity Block";
        door.AddComponent<BoxCollider>();
        DoorEntity doorEntity = door.AddComponent<DoorEntity>();
        doorEntity.doorTransform = Child("Door Leaf", door).transform;
        GameObject doorTop = Child("Door Top", door);
        doorTop.tag = "Entity Block";
        doorTop.transform.localPosition = new Vector3(0, 1, 0);
        doorTop.AddComponent<BoxCollider>();
        doorTop.AddComponent<DoorSubEntity>().master = doorEntity;
        EntityBlockBase.RegisterPrefab(45, door);

        GameObject signObject = Prefab("Sign");
        signObject.tag = "Entity Block";
        signObject.AddComponent<BoxCollider>();
        SignEntity sign = signObject.AddComponent<SignEntity>();
        sign.wallSignTransform = Child("Wall Sign", signObject).transform;
        sign.wallContent = Child("Wall Sign Text", sign.wallSignTransform.gameObject).AddComponent<TextMeshPro>();
        sign.standingSignTransform = Child("Standing Sign", signObject).transform;
        sign.standingContent = Child("Standing Sign Text", sign.standingSignTransform.gameObject).AddComponent<TextMeshPro>();
        // Both sign variants start inactive.
        sign.wallSignTransform.gameObject.SetActive(false);
        sign.standingSignTransform.gameObject.SetActive(false);
        EntityBlockBase.RegisterPrefab(46, signObject);

        // Spawn markers: pig, chicken, cow, zombie, hell zombie.
        int[] mobs = { 2, 3, 0, 4, 5 };
        // Marker ids run 30 to 34 and take their mob in array order. For example, i = 0 gives
        // "Spawn Marker 30" with mob 2 (pig), and i = 4 gives id 34 with mob 5 (hell zombie). Each
        // spawns 1 to 4 within range 2.
        for (int i = 0; i < mobs.Length; i++)
        {
            GameObject marker = Prefab("Spawn Marker " + (30 + i));
            SpawnEventHandler handler = marker.AddComponent<SpawnEventHandler>();
            handler.MobId = mobs[i];
            handler.SpawnRange = 2;
            handler.MinAmount = 1;
            handler.MaxAmount = 4;
            EntityBlockBase.RegisterPrefab((ushort)(30 + i), marker);
        }
    }

    /// <summary>
    /// Creature prefabs are tagged "Entity Object" and given a collider, a Rigidbody and voice
    /// clips. Clip names are the lowercased name with spaces as hyphens: "Hell Zombie" gives
    /// "hell-zombie-idle", "hell-zombie-hurt" and "hell-zombie-interact".
    /// </summary>
    static GameObject Creature<T>(string name, int damageStrength) where T : EntityBehaviour
    {
        GameObject creature = Prefab(name);
        creature.tag = "Entity Object";
        creature.AddComponent<BoxCollider>();
        creature.AddComponent<Rigidbody>();
        CreatureVoiceController voice = creature.AddComponent<CreatureVoiceController>();
        string clip = name.ToLower().Replace(' ', '-');
        voice.idleSounds = new AudioClip[] { new AudioClip { name = clip + "-idle" } };
        voice.hurtSounds = new AudioClip[] { new AudioClip { name = clip + "-hurt" } };
        voice.interactSounds = new AudioClip[] { new AudioClip { name = clip + "-interact" } };
        T entity = creature.AddComponent<T>();
        entity.head = Child("Head", creature).transform;
        // The head child sits 0.5 up and 0.5 forward.
        entity.head.localPosition = new Vector3(0, 0.5f, 0.5f);
        // damageStrength is set only when T declares a public field of that name. The three
        // movement fields are looked up without that check, so T must declare them publicly or
        // SetValue is called on null.
        FieldInfo strength = typeof(T).GetField("damageStrength");
        if (strength != null) strength.SetValue(entity, damageStrength);
        typeof(T).GetField("moveSpeed").SetValue(entity, 1.5f);
        typeof(T).GetField("turnSpeed").SetValue(entity, 90f);
        typeof(T).GetField("jumpPower").SetValue(entity, 5f);
        return creature;
    }

    /// <summary>
    /// A particle prefab is just an inactive object holding a ParticleSystem.
    /// </summary>
    static GameObject Particle(string name)
    {
        GameObject particle = Prefab(name);
        particle.AddComponent<ParticleSystem>();
        return particle;
    }

    static GameObject PlayerPrefab()
    {
        GameObject model = Prefab("Player Model");
        model.tag = "Player Object";
        // The player model's collider is 0.6 wide, 1.8 tall and 0.6 deep. The name tag sits 1.2
        // up, and the head offset is 0.75.
        model.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1.8f, 0.6f);
        NetworkedPlayer networked = model.AddComponent<NetworkedPlayer>();
        networked.renderController = Child("Render", model).AddComponent<EigenschaftkeitClient.EigenschaftkeitRenderController>();
        GameObject nameTag = Child("Name Tag", model);
        nameTag.transform.localPosition = new Vector3(0, 1.2f, 0);
        nameTag.AddComponent<TextMesh>();
        networked.nameTag = nameTag.transform;
        networked.headOffset = new Vector3(0, 0.75f, 0);
        return model;
    }

    /// <summary>
    /// The in-hand or floating item display with its block and thing renderers.
    /// </summary>
    static ItemDisplay Display(string name, GameObject parent, bool useCollider)
    {
        // Child names derive from the given name: "Hand" gives "Hand Block", "Hand Thing" and
        // "Hand Light". The thing renderer's light is a point light.
        GameObject displayObject = Child(name, parent);
        ItemDisplay display = displayObject.AddComponent<ItemDisplay>();
        GameObject block = Child(name + " Block", displayObject);
        block.AddComponent<MeshFilter>();
        block.AddComponent<MeshRenderer>();
        display.blockRenderer = block.AddComponent<BlockRenderer>();
        GameObject thing = Child(name + " Thing", displayObject);
        ThingRenderer thingRenderer = thing.AddComponent<ThingRenderer>();
        thingRenderer.meshFilter = thing.AddComponent<MeshFilter>();
        thingRenderer.meshRenderer = thing.AddComponent<MeshRenderer>();
        thingRenderer.lightComponent = Child(name + " Light", thing).AddComponent<Light>();
        thingRenderer.lightComponent.type = LightType.Point;
        display.thingRenderer = thingRenderer;
        display.useCollider = useCollider;
        return display;
    }

    /// <summary>
    /// Blank placeholder textures named as the items' TextureName.
    /// </summary>
    static Texture2D[] ItemTextures()
    {
        // The set keeps one name per distinct TextureName, so items sharing a texture name share
        // one blank 16 by 16 texture.
        HashSet<string> names = new HashSet<string>();
        foreach (ItemData data in ItemIndex.itemDataBuffer) names.Add(data.TextureName);
        List<Texture2D> textures = new List<Texture2D>();
        foreach (string name in names) textures.Add(new Texture2D(16, 16) { name = name });
        return textures.ToArray();
    }

    static T Screen<T>(string name, GameObject parent) where T : InventoryManager
    {
        // The manager object stays active; only its "<name> Panel" child is the rootObject that is
        // shown and hidden.
        GameObject managerObject = Child(name, parent);
        T manager = managerObject.AddComponent<T>();
        manager.rootObject = Child(name + " Panel", managerObject);
        return manager;
    }

    /// <summary>
    /// Day from hour 0 to 12 (noon at 6), with a dawn and a dusk, and night after.
    /// </summary>
    static Gradient Band(Color night, Color day)
    {
        // Keys: night at 0, day from 0.1 to 0.4, back to night at 0.5, and night through 1. The
        // ramps are 0 to 0.1 and 0.4 to 0.5.
        Gradient gradient = new Gradient();
        gradient.SetKeys(new GradientColorKey[]
        {
            new GradientColorKey(night, 0), new GradientColorKey(day, 0.1f),
            new GradientColorKey(day, 0.4f), new GradientColorKey(night, 0.5f), new GradientColorKey(night, 1)
        });
        return gradient;
    }

    static void TouchButton(string name, GameObject parent, UnityEngine.Events.UnityAction down, UnityEngine.Events.UnityAction up)
    {
        GameObject buttonObject = Child(name, parent);
        buttonObject.AddComponent<Text>().text = name;
        UnityEngine.EventSystems.EventTrigger trigger = buttonObject.AddComponent<UnityEngine.EventSystems.EventTrigger>();
        // One trigger entry per event type. Down fires the first action, up the second.
        foreach (UnityEngine.EventSystems.EventTriggerType type in new[] { UnityEngine.EventSystems.EventTriggerType.PointerDown, UnityEngine.EventSystems.EventTriggerType.PointerUp })
        {
            UnityEngine.EventSystems.EventTrigger.Entry entry = new UnityEngine.EventSystems.EventTrigger.Entry { eventID = type };
            UnityEngine.Events.UnityAction action = type == UnityEngine.EventSystems.EventTriggerType.PointerDown ? down : up;
            // action is declared inside the loop, so each listener captures its own delegate
            // rather than the last one.
            entry.callback.AddListener((e) => action());
            trigger.triggers.Add(entry);
        }
    }

    static GameObject Root(string name)
    {
        // Roots start inactive and are recorded so that Load can activate them after wiring.
        GameObject root = new GameObject(name);
        root.SetActive(false);
        roots.Add(root);
        return root;
    }

    /// <summary>
    /// A prefab: an inactive object outside the scene, which Instantiate copies.
    /// </summary>
    static GameObject Prefab(string name)
    {
        // Prefabs are not recorded in roots, so they stay inactive through Load.
        GameObject prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        // Parenting comes first, then the local position is zeroed, so the child sits at its
        // parent's origin. Callers set localPosition afterwards where they need an offset.
        child.transform.SetParent(parent.transform);
        child.transform.localPosition = Vector3.zero;
        return child;
    }

    static Text Label(string name, GameObject parent)
    {
        return Child(name, parent).AddComponent<Text>();
    }

    static Slider Bar(string name, GameObject parent, float max)
    {
        // Only the maximum is set; the minimum keeps the slider's default.
        Slider slider = Child(name, parent).AddComponent<Slider>();
        slider.maxValue = max;
        return slider;
    }

    static void LabelledButton(string name, GameObject parent, UnityEngine.Events.UnityAction action)
    {
        GameObject buttonObject = Child(name, parent);
        // The Button and its Text share one object, and the label is the object's name.
        buttonObject.AddComponent<Button>().onClick.AddListener(action);
        buttonObject.AddComponent<Text>().text = name;
    }
}
