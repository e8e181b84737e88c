using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour 
{
    /// <summary>
    /// Static: all Timer instances share one count.
    /// </summary>
    public static int timerCount;

    public bool start;
    public bool finish;

    public GameObject Paneltext;
    public Text timertext;

    /// <summary>
    /// 1 blocks starting a second counting coroutine until Sbrostimera sets it back to 0.
    /// </summary>
    public int i;

    void Start()
    {
        i = 0;
    }

    // Update is called once per frame
    void Update()
    {
        timertext.text = timerCount.ToString() + " sec.";

        start = Main.start;
        finish = Main.finish;

        if (finish)
        {
            Paneltext.SetActive(false); //закрывает главную панель текста
        }
        else if (start)
        {
            Paneltext.SetActive(true); //открывает главную панель текста
        }
        else
        {
            Paneltext.SetActive(false); //закрывает главную панель текста
        }

        if (start && i == 0) // когда машина стартует(нажимают 5 раз наклон вперед)
        {
            timerCount = 0; //обнуляет таймер
            StartCoroutine(Timersec()); //запускает метод в цикле
            i = 1; //меняет i за 1
        }
    }

    public void Sbrostimera()
    {
        Main.start = false;

        i = 0;
    }

    /// <summary>
    /// Adds before waiting: 1 at start, 3 after two seconds. Paused ticks add nothing.
    /// </summary>
    IEnumerator Timersec()
    {
        while (true) //пока движется машина - время идет 
        {
            if (finish == false)
            {
                if (Main.pauza == false)
                {
                    timerCount += 1; //прибавляет +1 каждую секунду 
                }
            }
            else
            {
                // timerCount is not cleared here, so the final time stays shown.
                Sbrostimera();

                break;
            }

            yield return new WaitForSeconds(1); //запуск каждую 1 секунду;
        }
    }
}
