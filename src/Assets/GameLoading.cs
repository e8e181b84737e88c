using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameLoading : MonoBehaviour
{
    private AsyncOperation async; //ссылка на асинхронную операцию загрузки
    public float progr; // текущий прогресс анимации
    public Image imgbar; // ссылка на изображение загрузочного бара
    public Text progresstext; // ссылка на текст загрузочного бара
    IEnumerator Start() //автоматически вызывается движком после Awake
    {
        // начинаем загружать сцену с индексом 1
        async = SceneManager.LoadSceneAsync(1);
        // While activation is held back, Unity stops the reported progress at 0.9 and isDone stays
        // false. The loop can only end after the else branch allows activation.
        async.allowSceneActivation = false; // сцена покажется, когда анимация дойдёт до 100%

        //пока сцена загружается нужно обновлять
        //информацию каждый кадр
        while (!async.isDone)
        {
            //пока сцена не загрузилась до конца
            // анимация в любом случае должна быть
            // доведена до 100%
            if (async.progress < 0.9f)
            {
                // пока фактическая загрузка сцены до конца не завершена
                 if (progr < 0.9)
                {
                    // пока анимация не доведена до конца

                    progr = progr + 0.01f; //увеличиваем прогресс анимации
                }
            }
            else
            {
                // если фактическая загрузка завершилась, доводим анимацию до 100%
                progr = Mathf.Clamp(progr + 0.01f, 0, 1);
                // After loading reaches 0.9, the bar climbs 0.01 per frame, so activation comes
                // about ten frames later.
                async.allowSceneActivation = progr >= 1; // и только тогда показываем сцену
            }
            // обновляем прогрессбар и текст
            imgbar.fillAmount = progr;
            // "{0:0}" rounds to a whole number; for example, progr 0.456 shows "46%".
            progresstext.text = string.Format("{0:0}%", progr * 100);

           yield return null; //ждём до перерисовки
        }
    }
}
