/*
 * Tints the shirt textures with the chosen shirt colour. When cutting completes, it hides the
 * scissor and shows the next button, which goes to shirt sewing. The four cloth-tween handlers
 * each hide only their matching chalk image, so the corners clear one by one in any order.
 */
using UnityEngine;

public class ShirtCuttingPanel : BasePanel
{

	public GameObject scissor;

	public GameObject nextButton;

	public UITexture[] shirtTextures;

	public GameObject topLeftChalkImage, topRightChalkImage, bottomLeftChalkImage, bottomRightChalkImage;

	private void Start()
	{
        GoogleAnalytics.LogScreenView("ShirtCuttingScreen");

        for (int i = 0; i < shirtTextures.Length; i++)
        {
            shirtTextures[i].color = GameManager.Instance.selectedShirtColor;
        }
	}

	private void Update()
	{

	}

	/// <summary>
	/// The chalk images are not touched here; the per-corner handlers below hide them.
	/// </summary>
	public void CuttingComplete()
	{
		EmitShineParticles.Instance.EmitTheParticles();
		scissor.SetActive(false);
		nextButton.SetActive(true);
	}

	public void OnNextButtonClicked()
	{
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.ShirtSewingPanel);
	}

	public void TopLeftClothTweenFinished()
	{
		topLeftChalkImage.SetActive(false);
	}

	public void TopRightClothTweenFinished()
	{
		topRightChalkImage.SetActive(false);
	}

	public void BottomLeftClothTweenFinished()
	{
		bottomLeftChalkImage.SetActive(false);
	}

	public void BottomRightClothTweenFinished()
	{
		bottomRightChalkImage.SetActive(false);
	}
}
