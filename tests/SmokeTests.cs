using Xunit;
public class SmokeTests : GameTest { [Fact] public void Starts() { UnityEngine.EngineHost.RunFrame(); } }
