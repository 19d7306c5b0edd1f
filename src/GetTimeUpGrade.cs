using UnityEngine;

public class GetTimeUpGrade : GetTime
{
  // Use this for initialization
  void Start()
  {
    // Survives scene loads so the clock keeps running across scenes.
    DontDestroyOnLoad(gameObject);
    StartCoroutine(GettimeCoroutine());
  }

  // Update is called once per frame
  void Update()
  {

  }
}
