/*
 * Handles a star-rating popup. The children of starsRoot become the star list in hierarchy order.
 * A star click fills that many stars and records the count. The rate button sends low ratings to
 * an email draft and higher ones to the store page. Both buttons play a sound, log a feedback
 * event and pop the menu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RateScript : BasePanel
{
    public Texture emptyStar;

    public Texture fullStar;

    private List<GameObject> stars;

    public GameObject starsRoot;

    private string rateUsURL = "market://details?id=" + Constants.GAME_BUNDLE_ID;

    /// <summary>
    /// Starts at 1, so pressing Rate without touching a star counts as a low rating and opens the
    /// email.
    /// </summary>
    private int currentStars = 1;

    private void Start()
    {
        stars = new List<GameObject>();

        foreach (Transform star in starsRoot.transform)
        {
            stars.Add(star.gameObject);
        }
        currentStars = 1;
    }

    private void DisableAll()
    {
        foreach (var star in stars)
        {
            star.GetComponent<UITexture>().mainTexture = emptyStar;
        }
    }

    /// <summary>
    /// Clears all stars first, so picking fewer stars than before empties the rest; count must not
    /// exceed the star count.
    /// </summary>
    private void Enable(int count)
    {
        DisableAll();

        for (int i = 0; i < count; ++i)
        {
            stars[i].GetComponent<UITexture>().mainTexture = fullStar;
        }
    }

    public void btnStarClicked(GameObject star)
    {
        SoundManager.Instance.PlayButtonSound();
        // A star's name is its count: a star named "4" fills the first four.
        int index = int.Parse(star.gameObject.name);
        Enable(index);
        currentStars = index;
    }

    public void btnNotNow()
    {
        SoundManager.Instance.PlayButtonSound();

        GoogleAnalytics.LogEvent("Feedback", "Not Now", "Button Clicked", 0);
        GameNavigationController.Instance.PopMenu();
    }

    public void btnRate()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();

        // Two stars or fewer open the email; three stars, for example, open the store page.
        if (currentStars <= 2)
        {
            GoogleAnalytics.LogEvent("Feedback", "Rate", "Email", 0);
            SendEmail();
        }
        else
        {
            GoogleAnalytics.LogEvent("Feedback", "Rate", "Store", 0);
            Application.OpenURL(rateUsURL);
        }
    }

    private void SendEmail()
    {
        string email = "contact@studio.example";
        string subject = MyEscapeURL("Deficiencies in " + Constants.GAME_NAME);
        string body = MyEscapeURL("Hello! Following is what I think can improve the game " + Constants.GAME_NAME + "\n");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    private string MyEscapeURL(string url)
    {
        // EscapeURL writes spaces as '+', which a mailto link would show literally, so they become
        // %20.
        return WWW.EscapeURL(url).Replace("+", "%20");
    }
}
