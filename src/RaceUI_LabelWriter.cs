/*
 * Reveals a label's text one visible character at a time, skipping bracketed colour tags, and
 * calls the handler once all characters are shown. Setup maps each visible-character count to the
 * substring length to display. Update advances that count using real time, and Suspend/Continue
 * pause without losing progress.
 */
using UnityEngine;

public class RaceUI_LabelWriter : AbstractWidget
{
	UILabel label;

	string strContent;
	int contentLength;
	int []subIndexs;

	float charSpeed = 0.03f;
	float lastTime = 0;
	float passTime = 0;
	int currentCount = 0;

	UIEventListener.VoidDelegate notify;
	bool suspended;

	public override void Start()
	{
		base.Start();
		label = gameObject.GetComponent<UILabel>();
	}

	public void Setup(string content, UIEventListener.VoidDelegate handler)
	{
		strContent = content;
		contentLength = strContent.Length;
		subIndexs = new int[contentLength];
		
		// RULE: Don't show [00FF00] or [-] in to the label.
		int subCount = 0;
		// Tags are taken to be either [-] (3 chars) or 8 chars long; for example "[00FF00]ab"
		// yields subIndexs {9, 10}.
		for(int i = 0; i < contentLength; ++i) {
			if(strContent[i] == '[') {
				if(strContent[i+1] == '-')
					i+=2;
				else
					i+=7;
			} else {
				subIndexs[subCount++] = i+1;
			}
		}
		
		contentLength = subCount;
		gameObject.SetActive(true);
		notify = handler;
		lastTime = -1;
		currentCount = 0;
		passTime = 0;
		
		if(label != null) 
			label.text = string.Empty;
	}
	
	void Update()
	{
		if(strContent == null || suspended)
			return;
			
		float time = Time.realtimeSinceStartup;
		// After Setup, lastTime is -1, so the first frame only records the time.
		if(lastTime > 0 && currentCount < contentLength) {
			passTime += (time - lastTime);
			// At 0.03 s per character, 0.1 s elapsed gives 3 visible characters.
			int charCount = (int)(passTime / charSpeed);
			if(charCount > currentCount) {
				currentCount = (charCount > contentLength) ? contentLength : charCount;
				label.text = strContent.Substring(0, subIndexs[currentCount - 1]);
				if(currentCount == contentLength)
					notify(cachedGameObject);
			}
		}
		
		lastTime = time;
	}
	
	public bool Finished
	{
		get { return (currentCount == contentLength); }
	}

	public void ShowAll()
	{
		// The next Update then adds nearly all real time since startup to passTime, which jumps to
		// the full text.
		lastTime = 1;
	}

	// Keep setup.
	public void Suspend()
	{
		suspended = true;
	}
	
	public void Continue()
	{
		suspended = false;
		// Resetting lastTime keeps the paused interval from counting toward passTime.
		lastTime = Time.realtimeSinceStartup;
	}
}
