// The choices of TsAdsManager's inspector fields, with the values that it compares against.
public enum AMPosition { Top, Bottom }

public enum AccountName { JalvaNex, DorralorStudio, BrameFen, TalriZa, BrataLio, SelvaLin, RenbeBex }

public enum GameType { Game2D, Game3D }
