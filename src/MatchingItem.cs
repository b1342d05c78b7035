/*
 * Holds a match piece's id, its source or destination role, whether it is connected, and its drag
 * and drop sounds.
 */
using UnityEngine;

public class MatchingItem : MonoBehaviour {
    public enum ItemType {SOURCE, DESTINATION};
    public int id;
    public bool connected;
    public ItemType itemType;
    public AudioClip dragAudioClip;
    public AudioClip dropAudioClip;
}
