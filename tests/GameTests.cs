using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    private readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
    }

    [Fact]
    public void EachPlatformCheckHoldsOnlyOnItsOwnPlatform()
    {
        var checks = new Dictionary<RuntimePlatform, Func<bool>>
        {
            [RuntimePlatform.Android] = PlatformChecker.IsAndroid,
            [RuntimePlatform.IPhonePlayer] = PlatformChecker.IsIOS,
            [RuntimePlatform.WindowsPlayer] = PlatformChecker.IsWindows,
            [RuntimePlatform.FlashPlayer] = PlatformChecker.isFlash,
            [RuntimePlatform.WindowsEditor] = PlatformChecker.IsWindowsEditor,
        };
        foreach (var platform in checks.Keys.Append(RuntimePlatform.LinuxPlayer))
        {
            Application.platform = platform;
            foreach (var check in checks)
            {
                Assert.Equal(check.Key == platform, check.Value());
            }
        }
        Application.platform = RuntimePlatform.LinuxPlayer;
    }

    [Fact]
    public void RewardReplyComesBackThroughCallbackVideo()
    {
        SceneManager.Register("Native", () => new GameObject("CallJavaManager").AddComponent<CallJavaManager>());
        SceneManager.LoadScene("Native");
        Engine.Frame(0);
        CallJavaManager.Instance.CallbackVideo("true");
        Assert.True(CallJavaManager.IsFinsh);
        CallJavaManager.Instance.ShowVideo();
        Assert.Contains("SendEventToNative(rewardVideo, CallJavaManager,CallbackVideo)", output.ToString());
        Assert.False(CallJavaManager.IsFinsh);
    }
}
