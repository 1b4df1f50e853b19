// Stand-in for the RevMob ad SDK: Loading only declares a field of this type and never uses it,
// so the class is empty. Ads are not rebuilt.
public class RevMob { }
