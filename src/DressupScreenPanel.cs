using UnityEngine;
using ChartboostSDK;

public class DressupScreenPanel : BasePanel
{

	BaseItem itemToUnlock;
	public GameObject shirtScrollView;
	public GameObject pantsScrollViewBoy;
	public GameObject pantsScrollViewGirl;
	public GameObject shoesScrollView;
	public GameObject hatsScrollView;
	public GameObject dressesScrollView;
	public GameObject outfitsScrollViewBoy;
	public GameObject outfitsScrollViewGirl;

	public GameObject shirtGrid;
	public GameObject pantsGridBoy;
	public GameObject pantsGridGirl;
	public GameObject shoesGrid;
	public GameObject hatsGrid;
	public GameObject dressesGrid;
	public GameObject outfitsGridBoy;
	public GameObject outfitsGridGirl;

	public UITexture shirtTexture;
	public UITexture boyPantTexture;
	public UITexture girlPantTexture;
	public UITexture hatsTexture;
	public UITexture shoesTexture;
	public UITexture dressTexture;
	public UITexture outfitTextureBoy;
	public UITexture outfitTextureGirl;

	public UISprite shirtsButtonSprite;
	public UISprite pantsButtonSprite;
	public UISprite shoesButtonSprite;
	public UISprite hatsButtonSprite;
	public UISprite dressesButtonSprite;
	public UISprite outfitsButtonSprite;

	public UITexture characterTexture;

	public GameObject[] eyeBlink; 

	public GameObject nextButton;

	public GameObject[] objectsToOff;
	public GameObject finalScreenPanel;
	public GameObject celebrationParticles;

	Vector3 shirtPlacementPosition;
	Vector3 pantPlacementPosition;
	Vector3 dressesPlacementPosition;
	Vector3 shoesPlacementPosition;
	Vector3 hatPlacementPosition; 
	Vector3 boyOutfitPlacementPosition;
	Vector3 girlOutfitPlacementPosition;


	public GameObject lockCharacter;
	public GameObject nextCharacter;

	void Start(){

		#if UNITY_ANDROID
		GoogleAnalytics.LogScreenView("DressupScreen");
		#endif

		InitializeShirts();
		InitializeBoyPants();
		InitializeGirlPants();
		InitializeShoes();
		InitializeHats();
		InitializeBoyOutfits();
		InitializeGirlOutfits();
		InitializeDresses();

		characterTexture.mainTexture = Resources.Load<Texture>("Characters/"+GameManager.Instance.selectedCharacetrIndex);
		shirtTexture.color = GameManager.Instance.selectedShirtColor;
		boyPantTexture.color = GameManager.Instance.selectedTrouserColor;
		girlPantTexture.color = GameManager.Instance.selectedTrouserColor;

		if((GameManager.Instance.selectedCharacetrIndex == 0)||(GameManager.Instance.selectedCharacetrIndex == 2))
		{
			boyPantTexture.gameObject.SetActive(true);
			girlPantTexture.mainTexture = null;
			girlPantTexture.gameObject.SetActive(false);

			pantsButtonSprite.transform.GetChild(0).GetComponent<UISprite>().spriteName = "BoyPant0";
			outfitsButtonSprite.transform.GetChild(0).GetComponent<UISprite>().spriteName = "outfitsBoy";
			outfitsButtonSprite.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
		}
		else
		{
			boyPantTexture.mainTexture = null;
			boyPantTexture.gameObject.SetActive(false);
			girlPantTexture.gameObject.SetActive(true);
		}


		shirtPlacementPosition = shirtTexture.transform.position;
		pantPlacementPosition = boyPantTexture.transform.position;
		dressesPlacementPosition = dressTexture.transform.position;
		shoesPlacementPosition = shoesTexture.transform.position;
		hatPlacementPosition = hatsTexture.transform.position;
		boyOutfitPlacementPosition = outfitTextureBoy.transform.position;
		girlOutfitPlacementPosition = outfitTextureGirl.transform.position;

		InvokeRepeating("EyeBlinkOn",2.0f,NGUITools.RandomRange(1,3));

		if(GameManager.Instance.charactersDictionary["Character1"].isLocked)
		{
			lockCharacter.SetActive(true);
			nextCharacter.SetActive(false);
		}


	}

	void EyeBlinkOn()
	{
		eyeBlink[GameManager.Instance.selectedCharacetrIndex].SetActive(true);
		Invoke("EyeBlinkOff",0.3f);
	}
	void EyeBlinkOff()
	{
		eyeBlink[GameManager.Instance.selectedCharacetrIndex].SetActive(false);
	}

	public void InitializeShirts()
	{
		int index=0;

		foreach(string key in GameManager.Instance.shirtsDictionary.Keys)
		{
			if(!GameManager.Instance.shirtsDictionary[key].isLocked)
			{
				shirtGrid.transform.GetChild(index).transform.GetChild(0).gameObject.SetActive(false);
			}

			index++;
		}
	}

	public void InitializeBoyPants()
	{
		int index=0;

		foreach(string key in GameManager.Instance.boyPantsDictionary.Keys)
		{
			if(!GameManager.Instance.boyPantsDictionary[key].isLocked)
			{
				pantsGridBoy.transform.GetChild(index).transform.GetChild(0).gameObject.SetActive(false);
			}

			index++;
		}
	}

	public void InitializeGirlPants()
	{
		int index=0;

		foreach(string key in GameManager.Instance.girlPantsDictionary.Keys)
		{
			if(!GameManager.Instance.girlPantsDictionary[key].isLocked)
			{
				pantsGridGirl.transform.GetChild(index).transform.GetChild(0).gameObject.SetActive(false);
			}

			index++;
		}
	}

	public void InitializeShoes()
	{
		int index=1;

		foreach(string key in GameManager.Instance.shoesDictionary.Keys)
		{
			if(!GameManager.Instance.shoesDictionary[key].isLocked)
			{
				shoesGrid.transform.GetChild(index).transform.GetChild(0).gameObject.SetActive(false);
			}

			index++;
		}
	}
	public void InitializeHats()
	{
		int index=1;

		foreach(string key in GameManager.Instance.hatsDictionary.Keys)
		{
			if(!GameManager.Instance.hatsDictionary[key].isLocked)
			{
				hatsGrid.transform.GetChild(index).transform.GetChild(0).gameObject.SetActive(false);
			}

			index++;
		}
	}

	public void InitializeBoyOutfits()
	{
		int index=0;

		foreach(string key in GameManager.Instance.boyOutfitsDictionary.Keys)
		{
			if(!GameManager.Instance.boyOutfitsDictionary[key].isLocked)
			{
				outfitsGridBoy.transform.GetChild(index).transform.GetChild(0).gameObject.SetActive(false);
			}

			index++;
		}
	}

	public void InitializeGirlOutfits()
	{
		int index=0;

		foreach(string key in GameManager.Instance.girlOutfitsDictionary.Keys)
		{
			if(!GameManager.Instance.girlOutfitsDictionary[key].isLocked)
			{
				outfitsGridGirl.transform.GetChild(index).transform.GetChild(0).gameObject.SetActive(false);
			}

			index++;
		}
	}

	public void InitializeDresses()
	{
		int index=0;

		foreach(string key in GameManager.Instance.dressesDictionary.Keys)
		{
			if(!GameManager.Instance.dressesDictionary[key].isLocked)
			{
				dressesGrid.transform.GetChild(index).transform.GetChild(0).gameObject.SetActive(false);
			}

			index++;
		}
	}

	public void OnShirtItemClicked(GameObject index)
	{
		itemToUnlock = GameManager.Instance.shirtsDictionary[index.name];

		if(!GameManager.Instance.shirtsDictionary[index.name].isLocked)
		{
			shirtTexture.color = Color.white;
			shirtTexture.mainTexture = Resources.Load<Texture>(@"Shirts/"+index.name);
			shirtTexture.transform.localScale = Vector3.one * 0.3f;
			shirtTexture.transform.position = index.transform.position;

			TweenPosition.Begin(shirtTexture.gameObject,0.7f,shirtPlacementPosition,true);
			TweenScale.Begin(shirtTexture.gameObject,0.7f,Vector3.one);

			shirtTexture.gameObject.SetActive(true);

			shoesTexture.gameObject.SetActive(true);

			dressTexture.gameObject.SetActive(false);
			boyPantTexture.gameObject.SetActive(true);
			girlPantTexture.gameObject.SetActive(true);
			outfitTextureBoy.gameObject.SetActive(false);
			outfitTextureGirl.gameObject.SetActive(false);
			hatsTexture.gameObject.SetActive(true);
			nextButton.SetActive(true);
		}
		else
		{
			InAppPurchases.Instance.itemToUnlock = itemToUnlock;
			InAppPurchases.Instance.itemToUnlockText = "Shirt";
			InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"Shirts/"+index.name);
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	public void OnBoyPantItemClicked(GameObject index)
	{
		itemToUnlock = GameManager.Instance.boyPantsDictionary[index.name];

		if(!GameManager.Instance.boyPantsDictionary[index.name].isLocked)
		{
			boyPantTexture.color = Color.white;
			boyPantTexture.mainTexture = Resources.Load<Texture>(@"BoyPants/"+index.name);
			dressTexture.mainTexture = null;
			outfitTextureBoy.mainTexture = null;
			boyPantTexture.transform.localScale = Vector3.one * 0.3f;
			boyPantTexture.transform.position = index.transform.position;
			TweenPosition.Begin(boyPantTexture.gameObject,0.7f,pantPlacementPosition,true);
			TweenScale.Begin(boyPantTexture.gameObject,0.7f,Vector3.one);
			shirtTexture.gameObject.SetActive(true);

			shoesTexture.gameObject.SetActive(true);

			dressTexture.gameObject.SetActive(false);
			outfitTextureBoy.gameObject.SetActive(false);
			boyPantTexture.gameObject.SetActive(true);
			hatsTexture.gameObject.SetActive(true);
			nextButton.SetActive(true);
		}
		else
		{
			InAppPurchases.Instance.itemToUnlock = itemToUnlock;
			InAppPurchases.Instance.itemToUnlockText = "Pant";
			InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"BoyPants/"+index.name);
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}

	}

	public void OnGirlPantItemClicked(GameObject index)
	{
		itemToUnlock = GameManager.Instance.girlPantsDictionary[index.name];

		if(!GameManager.Instance.girlPantsDictionary[index.name].isLocked)
		{
			girlPantTexture.color = Color.white;
			girlPantTexture.mainTexture = Resources.Load<Texture>(@"GirlPants/"+index.name);
			dressTexture.mainTexture = null;
			outfitTextureGirl.mainTexture = null;
			girlPantTexture.transform.localScale = Vector3.one * 0.3f;
			girlPantTexture.transform.position = index.transform.position;
			TweenPosition.Begin(girlPantTexture.gameObject,0.7f,pantPlacementPosition,true);
			TweenScale.Begin(girlPantTexture.gameObject,0.7f,Vector3.one);
			shirtTexture.gameObject.SetActive(true);

			shoesTexture.gameObject.SetActive(true);

			dressTexture.gameObject.SetActive(false);
			girlPantTexture.gameObject.SetActive(true);
			outfitTextureGirl.gameObject.SetActive(false);
			hatsTexture.gameObject.SetActive(true);
			nextButton.SetActive(true);
		}
		else
		{
			InAppPurchases.Instance.itemToUnlock = itemToUnlock;
			InAppPurchases.Instance.itemToUnlockText = "Skirt";
			InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"GirlPants/"+index.name);
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}

	}

	public void OnShoeItemClicked(GameObject index)
	{
		itemToUnlock = GameManager.Instance.shoesDictionary[index.name];

		if(!GameManager.Instance.shoesDictionary[index.name].isLocked)
		{
			shoesTexture.mainTexture = Resources.Load<Texture>(@"Shoes/"+index.name);
			shoesTexture.transform.localScale = Vector3.one * 0.3f;
			shoesTexture.transform.position = index.transform.position;
			TweenPosition.Begin(shoesTexture.gameObject,0.7f,shoesPlacementPosition,true);
			TweenScale.Begin(shoesTexture.gameObject,0.7f,Vector3.one);
			if(dressTexture.gameObject.activeInHierarchy)
			{
				shirtTexture.gameObject.SetActive(false);
				boyPantTexture.gameObject.SetActive(false);
				girlPantTexture.gameObject.SetActive(false);
			}
			else
			{
				shirtTexture.gameObject.SetActive(true);
				boyPantTexture.gameObject.SetActive(true);
				girlPantTexture.gameObject.SetActive(true);
			}
			shoesTexture.gameObject.SetActive(true);
			outfitTextureGirl.gameObject.SetActive(false);
			outfitTextureBoy.gameObject.SetActive(false);
			hatsTexture.gameObject.SetActive(true);
			nextButton.SetActive(true);
		}
		else
		{
			InAppPurchases.Instance.itemToUnlock = itemToUnlock;
			InAppPurchases.Instance.itemToUnlockText = "Shoes";
			InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"Shoes/"+index.name);
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	public void OnHatsItemClicked(GameObject index)
	{
		itemToUnlock = GameManager.Instance.hatsDictionary[index.name];

		if(!GameManager.Instance.hatsDictionary[index.name].isLocked)
		{
			hatsTexture.mainTexture = Resources.Load<Texture>(@"Hats/"+index.name);
			hatsTexture.transform.localScale = Vector3.one * 0.3f;
			hatsTexture.transform.position = index.transform.position;
			TweenPosition.Begin(hatsTexture.gameObject,0.7f,hatPlacementPosition,true);
			TweenScale.Begin(hatsTexture.gameObject,0.7f,Vector3.one);

			if(dressTexture.gameObject.activeInHierarchy)
			{
				shirtTexture.gameObject.SetActive(false);
				boyPantTexture.gameObject.SetActive(false);
				girlPantTexture.gameObject.SetActive(false);
			}
			else
			{
				shirtTexture.gameObject.SetActive(true);
				boyPantTexture.gameObject.SetActive(true);
				girlPantTexture.gameObject.SetActive(true);
			}
			shoesTexture.gameObject.SetActive(true);
			outfitTextureGirl.gameObject.SetActive(false);
			outfitTextureBoy.gameObject.SetActive(false);
			hatsTexture.gameObject.SetActive(true);
			nextButton.SetActive(true);
		}
		else
		{
			InAppPurchases.Instance.itemToUnlock = itemToUnlock;
			InAppPurchases.Instance.itemToUnlockText = "Hat";
			InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"Hats/"+index.name);
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	public void OnDressesItemClicked(GameObject index)
	{
		itemToUnlock = GameManager.Instance.dressesDictionary[index.name];

		if(!GameManager.Instance.dressesDictionary[index.name].isLocked)
		{
			dressTexture.mainTexture = Resources.Load<Texture>(@"Dresses/"+index.name);
			dressTexture.transform.localScale = Vector3.one * 0.3f;
			dressTexture.transform.position = index.transform.position;
			TweenPosition.Begin(dressTexture.gameObject,0.7f,dressesPlacementPosition,true);
			TweenScale.Begin(dressTexture.gameObject,0.7f,Vector3.one);
			shirtTexture.gameObject.SetActive(false);

			shoesTexture.gameObject.SetActive(true);

			dressTexture.gameObject.SetActive(true);
			boyPantTexture.gameObject.SetActive(false);
			girlPantTexture.gameObject.SetActive(false);
			outfitTextureGirl.gameObject.SetActive(false);
			outfitTextureBoy.gameObject.SetActive(false);
			hatsTexture.gameObject.SetActive(true);
			nextButton.SetActive(true);
		}
		else
		{
			InAppPurchases.Instance.itemToUnlock = itemToUnlock;
			InAppPurchases.Instance.itemToUnlockText = "Dress";
			InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"Dresses/"+index.name);
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	public void OnBoyOutfitItemClicked(GameObject index)
	{
		itemToUnlock = GameManager.Instance.boyOutfitsDictionary[index.name];

		if(!GameManager.Instance.boyOutfitsDictionary[index.name].isLocked)
		{
			outfitTextureBoy.mainTexture = Resources.Load<Texture>(@"BoyOutfit/"+index.name);
			dressTexture.mainTexture = null;
			outfitTextureBoy.transform.localScale = Vector3.one * 0.3f;
			outfitTextureBoy.transform.position = index.transform.position;
			TweenPosition.Begin(outfitTextureBoy.gameObject,0.7f,boyOutfitPlacementPosition,true);
			TweenScale.Begin(outfitTextureBoy.gameObject,0.7f,Vector3.one);

			dressTexture.mainTexture = null;
			shoesTexture.mainTexture = null;
			shirtTexture.gameObject.SetActive(false);

			shoesTexture.gameObject.SetActive(false);

			dressTexture.gameObject.SetActive(false);
			boyPantTexture.gameObject.SetActive(false);
			outfitTextureGirl.gameObject.SetActive(false);
			outfitTextureBoy.gameObject.SetActive(true);
			hatsTexture.gameObject.SetActive(false);
			nextButton.SetActive(true);
		}
		else
		{
			InAppPurchases.Instance.itemToUnlock = itemToUnlock;
			InAppPurchases.Instance.itemToUnlockText = "Outfit";
			InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"BoyOutfit/"+index.name);
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	public void OnGirlOutfitItemClicked(GameObject index)
	{
		itemToUnlock = GameManager.Instance.girlOutfitsDictionary[index.name];

		if(!GameManager.Instance.girlOutfitsDictionary[index.name].isLocked)
		{
			outfitTextureGirl.mainTexture = Resources.Load<Texture>(@"GirlOutfit/"+index.name);
			dressTexture.mainTexture = null;
			outfitTextureGirl.transform.localScale = Vector3.one * 0.3f;
			outfitTextureGirl.transform.position = index.transform.position;
			TweenPosition.Begin(outfitTextureGirl.gameObject,0.7f,girlOutfitPlacementPosition,true);
			TweenScale.Begin(outfitTextureGirl.gameObject,0.7f,Vector3.one);

			dressTexture.mainTexture = null;
			shoesTexture.mainTexture = null;
			shirtTexture.gameObject.SetActive(false);

			shoesTexture.gameObject.SetActive(false);

			dressTexture.gameObject.SetActive(false);
			boyPantTexture.gameObject.SetActive(false);
			girlPantTexture.gameObject.SetActive(false);
			outfitTextureGirl.gameObject.SetActive(true);
			outfitTextureBoy.gameObject.SetActive(false);
			hatsTexture.gameObject.SetActive(false);
			nextButton.SetActive(true);
		}
		else
		{
			InAppPurchases.Instance.itemToUnlock = itemToUnlock;
			InAppPurchases.Instance.itemToUnlockText = "Outfit";
			InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"GirlOutfit/"+index.name);
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	public void OnRemoveHatButtonClicked()
	{
		hatsTexture.mainTexture = null;
		hatsTexture.gameObject.SetActive(false);
	}

	public void OnRemoveShoesButtonClicked()
	{
		shoesTexture.mainTexture = null;
		shoesTexture.gameObject.SetActive(false);
	}

	private void DisableAllGrids()
	{
		shirtScrollView.SetActive(false);
		pantsScrollViewBoy.SetActive(false);
		pantsScrollViewGirl.SetActive(false);
		shoesScrollView.SetActive(false);
		hatsScrollView.SetActive(false);
		dressesScrollView.SetActive(false);
		outfitsScrollViewBoy.SetActive(false);
		outfitsScrollViewGirl.SetActive(false);

		shirtsButtonSprite.spriteName = "buttonpink";
		pantsButtonSprite.spriteName = "buttonpink";
		shoesButtonSprite.spriteName = "buttonpink";
		hatsButtonSprite.spriteName = "buttonpink";
		dressesButtonSprite.spriteName = "buttonpink";
		outfitsButtonSprite.spriteName = "buttonpink";
	}

	public void OnShirtButtonClicked()
	{
		DisableAllGrids();
		shirtScrollView.SetActive(true);
		shirtsButtonSprite.spriteName = "buttongreen";
	}

	public void OnPantButtonClicked()
	{
		DisableAllGrids();
		if((GameManager.Instance.selectedCharacetrIndex == 0)||(GameManager.Instance.selectedCharacetrIndex == 2))
		{
			pantsScrollViewBoy.SetActive(true);
		}
		else
		{
			pantsScrollViewGirl.SetActive(true);
		}
		pantsButtonSprite.spriteName = "buttongreen";
	}

	public void OnHatsButtonClicked()
	{
		DisableAllGrids();
		hatsScrollView.SetActive(true);
		hatsButtonSprite.spriteName = "buttongreen";
	}

	public void OnShoesButtonClicked()
	{
		DisableAllGrids();
		shoesScrollView.SetActive(true);
		shoesButtonSprite.spriteName = "buttongreen";
	}

	public void OnDressesButtonClicked()
	{
		DisableAllGrids();
		dressesScrollView.SetActive(true);
		dressesButtonSprite.spriteName = "buttongreen";
	}

	public void OnOutfitsButtonClicked()
	{
		DisableAllGrids();
		if((GameManager.Instance.selectedCharacetrIndex == 0)||(GameManager.Instance.selectedCharacetrIndex == 2))
		{
			outfitsScrollViewBoy.SetActive(true);
		}
		else
		{
			outfitsScrollViewGirl.SetActive(true);
		}
		outfitsButtonSprite.spriteName = "buttongreen";
	}

	public void OnNextButtonClicked()
	{
		#if UNITY_ANDROID
		GoogleAnalytics.LogScreenView("FinalScreen");
		#endif

		foreach(GameObject item in objectsToOff)
		{
			item.SetActive(false);
		}

		nextButton.SetActive(false);
		celebrationParticles.SetActive(true);
		finalScreenPanel.SetActive(true);
		ShowAd();

		AdvertisementManager.Instance.firstSessionPlayed = true;
	}

	void ShowAd()
	{
		AdvertisementManager.Instance.ShowAd(eAdsLoop.GAMEOVER);

	}

	public void OnHomeButtonClicked()
	{
		AdvertisementManager.Instance.HideBannerAd();
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenuPanel);
	}

	public void LockCharacterButtonClicked()
	{
		InAppPurchases.Instance.itemToUnlock = GameManager.Instance.charactersDictionary["Character1"];
		InAppPurchases.Instance.itemToUnlockText = "Amber";
		InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>(@"Characters/1");
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
	}

	public void OnShareButtonClicked()
	{
		if(!Chartboost.isImpressionVisible())
		{
			NativeShare.Instance.ShareScreenshotWithText("Hi, Check out and play my Little Tailor Game");
		}
	}

	public void OnMoreGamesButtonClicked()
	{
		if(Chartboost.hasMoreApps(CBLocation.Default))
		{
			Chartboost.showMoreApps(CBLocation.Default);
		}
	}

	public void OnNextCharacterButtonClicked()
	{
		if(!Chartboost.isImpressionVisible())
		{
			GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
		}
	}


	public void UpdateUIChanges()
	{
		InitializeShirts();
		InitializeBoyPants();
		InitializeGirlPants();
		InitializeShoes();
		InitializeHats();
		InitializeBoyOutfits();
		InitializeGirlOutfits();
		InitializeDresses();
	}
}
