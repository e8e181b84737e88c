/*
 * Shows and hides a share panel, sets its two title labels by Main.Language, and adds 50000 to
 * Main.Money when SharePay runs, then closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShareManager : MonoBehaviour
{
	public GameObject SharePanel;

	public Text NameGame;
	public Text NameGame2;
	public void SharePay()
	{
		Main.Money += 50000;
		SharePanel.SetActive(false);
	}

	public void CloseSharePanel()
	{
		SharePanel.SetActive(false);
	}

	public void OpenSharePanel()
	{
		SharePanel.SetActive(true);

		if (Main.Language == "rus")
		{
			NameGame.text = "Нива Джо";
			NameGame2.text = "Нива Джо";
		}
		else
		{
			NameGame.text = "Dui checkpoints Joe";
			NameGame2.text = "Dui checkpoints Joe";
		}

	}
}
