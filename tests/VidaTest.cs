using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class VidaTest
{
    [Fact]
    public void TLosesTenUntilDeathThenIsIgnored()
    {
        Engine.objects.Clear();
        GameObject player = new GameObject("Player");
        Vida vida = player.AddComponent<Vida>();
        vida.health = 20;
        vida.fillBar = new GameObject("fillBar").AddComponent<Image>();
        StringWriter console = new StringWriter();
        Console.SetOut(console);
        Engine.Press(KeyCode.T);
        Engine.Frame(0.02f);
        Assert.Equal(0.1f, vida.fillBar.fillAmount, 3);
        Engine.Press(KeyCode.T);
        Engine.Frame(0.02f);
        Engine.Press(KeyCode.T);
        Engine.Frame(0.02f);
        Assert.Equal(0, vida.health);
        Assert.Equal(0, vida.fillBar.fillAmount);
        Assert.Equal("Morreu" + Environment.NewLine, console.ToString());
    }
}
