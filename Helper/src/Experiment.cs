/*
 * Captures a Kinect frame on a key press or on a two-minute timer, measures pixel statistics over
 * fixed colour and infrared rectangles, registers mesh models against point clusters found in four
 * search boxes, and appends one CSV row per capture. Update starts the GetFromKinect coroutine
 * only while PROCESSING_FLAG is clear, so captures never overlap. GetFromKinect fills
 * RESULT_VALUE_DICT and then waits on RESULTS_FLAG, which ResultsForRegistrationCoroutine sets
 * after waiting on REGISTRATION_FLAG from RegistrationCoroutine for each block in turn.
 * StoreResults then writes the values in RESULT_KEY_LIST order, matching the header written in
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using static PM;
using System;
using UnityEngine;

public class Experiment : MonoBehaviour
{
    /// <summary>
    /// Set by the A key and cleared by CancelAuto, which Invoke calls AUTO_DURATION_MINUTES minutes
    /// later.
    /// </summary>
    private bool AUTO_FLAG = false;
    public int AUTO_DURATION_MINUTES = 5;
    
    /// <summary>
    /// True from the moment a capture starts until GetFromKinect ends; while it is set, Update
    /// ignores all input and the timer, so RESULT_VALUE_DICT is never rebuilt mid-run.
    /// </summary>
    private bool PROCESSING_FLAG = false;
    /// <summary>
    /// Completion signals that the waiting coroutines poll once per frame.
    /// </summary>
    private bool RESULTS_FLAG = false;
    private bool REGISTRATION_FLAG = false;

    /// <summary>
    /// Counts frames spent waiting across the nested coroutines; reset per capture and logged with
    /// the elapsed time.
    /// </summary>
    private int TICK;
    private RegRegistrar registrar;
    /// <summary>
    /// Fixes the column order of both the header and every result row.
    /// </summary>
    private List<string> RESULT_KEY_LIST = new List<string>();
    /// <summary>
    /// Replaced on each capture with results; Add throws on a duplicate key, so each key may be
    /// written only once per capture.
    /// </summary>
    private Dictionary<string, float> RESULT_VALUE_DICT = new Dictionary<string, float>();
    public string FILENAME = "default.csv";

    private Dictionary<string, ExperimentBlock> BLOCK = new Dictionary<string, ExperimentBlock>();

    // How to we designate RGB blocks
    private Vector4 colorBlock1 = new Vector4(690, 1035, 345, 485);
    /// <summary>
    /// Each rectangle is (xMin, xMax, yMin, yMax) in pixels, bounds inclusive; colorBlock1 spans
    /// 1035-690+1 = 346 columns by 485-345+1 = 141 rows.
    /// </summary>
    private Vector4 colorBlock2 = new Vector4(1055, 1395, 345, 485);
    // How to we designate IR blocks
    private Vector4 infraredBlock1 = new Vector4(140, 256, 139, 182);
    /// <summary>
    /// Same layout for the infrared image; infraredBlock1 is 117 columns by 44 rows.
    /// </summary>
    private Vector4 infraredBlock2 = new Vector4(265, 382, 139, 182);
    
    void Start()
    {
        // RegRegistrar must sit on the same GameObject; it is cleared and then set up before any
        // registration runs.
        registrar = GetComponent<RegRegistrar>();
        registrar.Clear();
        registrar.Setup();
        
        RegKinect.Initialise(name, false);

        // All four search boxes share these Y and Z ranges and differ only in X, giving
        // side-by-side bands: -65..-35, -35..-5, 0..25 and 35..65.
        float LO_Y = -10;
        float HI_Y = 20;
        float LO_Z = -220;
        float MID_Z = -175;
        
        Vector3 blueChinchillaSearchMin = new Vector3(-65, LO_Y, LO_Z);
        Vector3 blueChinchillaSearchMax = new Vector3(-35, HI_Y, MID_Z);
        Vector3 whiteChinchillaSearchMin = new Vector3(-35, LO_Y, LO_Z);
        Vector3 whiteChinchillaSearchMax = new Vector3(-5, HI_Y, MID_Z);
        Vector3 blueFlyingSearchMin = new Vector3(0, LO_Y, LO_Z);
        Vector3 blueFlyingSearchMax = new Vector3(25, HI_Y, MID_Z);
        Vector3 whiteFlyingSearchMin = new Vector3(35, LO_Y, LO_Z);
        Vector3 whiteFlyingSearchMax = new Vector3(65, HI_Y, MID_Z);


        // Each block loads its mesh and builds its search cluster here, so both chinchilla entries
        // load the same files separately; every block expects a Y angle of 45.
        BLOCK.Add("BLUE_CHINCHILLA", new ExperimentBlock("data_chinchilla/chinchilla.yaml", "data_chinchilla/chinchilla_accu96_base00.ply", 1.2f, blueChinchillaSearchMin, blueChinchillaSearchMax, 45));
        BLOCK.Add("WHITE_CHINCHILLA", new ExperimentBlock("data_chinchilla/chinchilla.yaml", "data_chinchilla/chinchilla_accu96_base00.ply", 1.2f, whiteChinchillaSearchMin, whiteChinchillaSearchMax, 45));
        BLOCK.Add("BLUE_FLYING", new ExperimentBlock("data_flying/flying.yaml", "data_flying/flying_accu96_centerbase00_notail.ply", 1.0f, blueFlyingSearchMin, blueFlyingSearchMax, 45));
        BLOCK.Add("WHITE_FLYING", new ExperimentBlock("data_flying/flying.yaml", "data_flying/flying_accu96_centerbase00_notail.ply", 1.0f, whiteFlyingSearchMin, whiteFlyingSearchMax, 45));
        
        // The order of Add calls here is the CSV column order.
        RESULT_KEY_LIST.Add("minIntensity");
        RESULT_KEY_LIST.Add("maxIntensity");
        RESULT_KEY_LIST.Add("meanIntensity");

        RESULT_KEY_LIST.Add("minValue");
        RESULT_KEY_LIST.Add("maxValue");
        RESULT_KEY_LIST.Add("meanValue");

        RESULT_KEY_LIST.Add("minDark");
        RESULT_KEY_LIST.Add("maxDark");
        RESULT_KEY_LIST.Add("meanDark");

        RESULT_KEY_LIST.Add("minInfrared");
        RESULT_KEY_LIST.Add("maxInfrared");
        RESULT_KEY_LIST.Add("meanInfrared");

        // These names must equal a BLOCK key plus "_points" or "_error", because
        // ResultsForRegistrationCoroutine builds its keys that way.
        RESULT_KEY_LIST.Add("BLUE_CHINCHILLA_points");
        RESULT_KEY_LIST.Add("BLUE_CHINCHILLA_error");    
        RESULT_KEY_LIST.Add("WHITE_CHINCHILLA_points");
        RESULT_KEY_LIST.Add("WHITE_CHINCHILLA_error");   
        RESULT_KEY_LIST.Add("BLUE_FLYING_points");
        RESULT_KEY_LIST.Add("BLUE_FLYING_error");
        RESULT_KEY_LIST.Add("WHITE_FLYING_points");
        RESULT_KEY_LIST.Add("WHITE_FLYING_error");
        
        // Create result file...
        if (!File.Exists(FILENAME))
        {
            // The header is written only when the file does not exist yet, so appending to an
            // older file keeps its existing header.
            string headerRow = "timestamp,localTimestring";
            foreach (string key in RESULT_KEY_LIST)
            {
                headerRow += "," + key;
            }
            File.AppendAllText(FILENAME, headerRow + "\n");
        }
    }
    

    // NOTE: This is a really hacky way to timestamp the CSV lines...
    private float LAST_CAPTURE_TIME = Single.NegativeInfinity;
    /// <summary>
    /// Y Euler angle from the most recent registration, read by ResultsForRegistrationCoroutine
    /// once REGISTRATION_FLAG is set.
    /// </summary>
    private float LAST_ANGLE = -1f;

    void Update()
    {    
        if (PROCESSING_FLAG)
        {
        }
        
        else
        {
            // After the A key, LAST_CAPTURE_TIME is negative infinity, so diff is infinite and the
            // first automatic capture fires on the next frame.
            float diff = Time.realtimeSinceStartup - LAST_CAPTURE_TIME;
            // 2 * 60 = 120 seconds between automatic captures; any manual capture also resets
            // LAST_CAPTURE_TIME and so delays the next automatic one.
            if (AUTO_FLAG && diff >= 2 * 60)
            {
                PROCESSING_FLAG = true;
                LAST_CAPTURE_TIME = Time.realtimeSinceStartup;
                StartCoroutine(GetFromKinect(true, false)); 
            }
            
            else if (Input.GetKeyDown(KeyCode.A)) 
            { 
                // The branches form an else-if chain, so at most one action starts per frame, and
                // the running timer takes priority over key presses.
                Debug.Log("Initiating AUTO mode for " + AUTO_DURATION_MINUTES + " minutes. " + DateTime.Now.ToShortTimeString());
                AUTO_FLAG = true;
                LAST_CAPTURE_TIME = Single.NegativeInfinity;
                // Invoke calls CancelAuto by name after AUTO_DURATION_MINUTES * 60 seconds, e.g. 5
                // minutes gives 300 seconds.
                Invoke("CancelAuto", AUTO_DURATION_MINUTES * 60);
            }
            
            
            else if (Input.GetKeyDown(KeyCode.C)) 
            { 
                // C only grabs the sensor data, with no statistics and no files.
                PROCESSING_FLAG = true;
                LAST_CAPTURE_TIME = Time.realtimeSinceStartup;
                StartCoroutine(GetFromKinect(false, false)); 
            }
            
            else if (Input.GetKeyDown(KeyCode.K)) 
            { 
                // K computes and appends results and also saves the images.
                PROCESSING_FLAG = true;
                LAST_CAPTURE_TIME = Time.realtimeSinceStartup;
                StartCoroutine(GetFromKinect(true, true)); 
            }
            
            else if (Input.GetKeyDown(KeyCode.S)) 
            {
                // S only saves the point cloud and images.
                PROCESSING_FLAG = true;
                LAST_CAPTURE_TIME = Time.realtimeSinceStartup;
                StartCoroutine(GetFromKinect(false, true)); 
            }

            else if (Input.GetKeyDown(KeyCode.R)) 
            {
                // R computes and appends results, the same as an automatic capture.
                PROCESSING_FLAG = true;
                LAST_CAPTURE_TIME = Time.realtimeSinceStartup;
                StartCoroutine(GetFromKinect(true, false)); 
            }
        }
    }

    public void CancelAuto()
    {
        // Stops further automatic captures; a capture already running still finishes.
        AUTO_FLAG = false;
        Debug.Log("AUTO cancelled " + DateTime.Now.ToShortTimeString());
    }

    public IEnumerator GetFromKinect(bool appendResults = false, bool saveImagesToFile = false)
    {
        // Wall-clock time in short form, written to the CSV beside the numeric timestamp.
        string timestring = DateTime.Now.ToShortTimeString();
        
        Texture2D color = RegKinect.SensorToRgbTexture();
        Texture2D infrared = RegKinect.SensorToInfraredTexture();
        // All three sensor reads happen before the first yield, so they come from the same frame.
        PM.DataPoints ipp_points = RegKinect.SensorToIpp(registrar.sensorSurfaceDistance, registrar.sensorMin, registrar.sensorMax);

        if (appendResults)
        {
            // A fresh dictionary keeps Add from throwing on keys left over from the previous
            // capture.
            RESULT_VALUE_DICT = new Dictionary<string, float>();
            ResultsForColorBlock(color, colorBlock1, colorBlock2);
            ResultsForInfraredBlock(infrared, infraredBlock1, infraredBlock2);
            float startTime = Time.realtimeSinceStartup;
            TICK = 0;

            // Registration runs as its own coroutine and this loop polls RESULTS_FLAG;
            // WaitForSeconds(0) resumes on a later frame.
            StartCoroutine(ResultsForRegistrationCoroutine(ipp_points));
            while (!RESULTS_FLAG)
            {
                TICK++;
                yield return new WaitForSeconds(0.0f);
            }
            float lengthTime = Time.realtimeSinceStartup - startTime;
            Debug.Log("Took " + lengthTime + " seconds, " + TICK + " ticks. " + timestring);

            // The timestamp is LAST_CAPTURE_TIME, seconds since startup at the trigger, not
            // wall-clock time.
            StoreResults(LAST_CAPTURE_TIME, timestring);


        }
        
        if (saveImagesToFile)
        {
            // Fixed filenames, so each save overwrites the previous files.
            ipp_points.save("points.vtk");
            // Zero rectangles make TextureToFile skip the highlight, so the images are saved
            // unmarked; the Vector3.zero below converts implicitly to a zero Vector4.
            TextureToFile(color, "color.png", Vector4.zero, Vector4.zero, Color.red);
            TextureToFile(infrared, "infrared.png", Vector4.zero, Vector3.zero, Color.red);
        }


        
        // Cleared last, which re-enables input and the timer in Update.
        PROCESSING_FLAG = false;
    }
    
    //For performance reasons, some kind of coroutine processing rather 
    //than calculating everything in one tick.
    
    public RegCluster FindFirstClusterInBlock(ExperimentBlock block)
    {
        // Linear scan returning the first cluster whose bounding box lies entirely inside the
        // block's min/max box, in the order left by RegClusterList.Sort; returns null when none
        // fits or the list is empty.
        bool success = false;
        int index = 0;
        while (!success && index < RegClusterList.list.Count)
        {
            RegCluster cluster = RegClusterList.list[index];
            bool x_min = cluster.min.x >= block.min.x;
            bool y_min = cluster.min.y >= block.min.y;
            bool z_min = cluster.min.z >= block.min.z;
            bool x_max = cluster.max.x <= block.max.x;
            bool y_max = cluster.max.y <= block.max.y;
            bool z_max = cluster.max.z <= block.max.z;
            success = x_min && y_min && z_min && x_max && y_max && z_max;
            index++;
        }
        if (success)
        {
            // index was incremented after the successful test, so the match sits at index-1.
            return RegClusterList.list[index-1];
        }
        else
        {
            return null;
        }
    }


    public IEnumerator ResultsForRegistrationCoroutine(PM.DataPoints ipp_points)
    {
        RESULTS_FLAG = false;
        // Sentinel error stored for any block without a usable cluster.
        float WORST = 360f;
        
        // Rebuilds the shared cluster list from this frame's points: cluster, trim by size and Z
        // cutoff, then sort.
        RegClusterList.Clear();
        RegConverter.DataPointsToClusterList(ipp_points, registrar.clusterRadius, registrar.clusterMaxGap);
        RegClusterList.Trim(registrar.clusterSize, registrar.clusterCutoffZ);
        RegClusterList.Sort();
        
        if (RegClusterList.list.Count < 1)
        {
            // Only _error keys are added here, so StoreResults writes "error" in every _points
            // column.
            foreach (string key in BLOCK.Keys)
            {
                RESULT_VALUE_DICT.Add(key + "_error", WORST);
            }
            RESULTS_FLAG = true;
            yield break;
        }
        
        // Blocks are registered one after another, never in parallel, because all of them share
        // REGISTRATION_FLAG, LAST_ANGLE and the registrar.
        string[] keys = new string[BLOCK.Keys.Count];
        BLOCK.Keys.CopyTo(keys, 0);
        
        foreach (string key in keys)
        {
            RegCluster cluster = FindFirstClusterInBlock(BLOCK[key]);
            if (cluster == null)
            {
                // No _points entry is added, so that column shows "error" in the row.
                RESULT_VALUE_DICT.Add(key + "_error", WORST);
            }
            else
            {
                StartCoroutine(RegistrationCoroutine(BLOCK[key], cluster));
                while (!REGISTRATION_FLAG)
                {
                    TICK++;
                    yield return new WaitForSeconds(0.0f);
                }

                Debug.Log(LAST_ANGLE);
                // The difference is folded into 0..180 degrees: with target 45 and angle 350,
                // |45-350| = 305, which is above 180, so the error becomes 360-305 = 55.
                float error = BLOCK[key].targetAngle - LAST_ANGLE;
                error = Mathf.Abs(error);
                if (error > 360)
                {
                    error = WORST;
                }
                else if (error > 180)
                {
                    error = Mathf.Abs(360-error);
                }
                
                // The vertex count is stored as a float like every other result.
                RESULT_VALUE_DICT.Add(key + "_points", cluster.vertices.Count);
                RESULT_VALUE_DICT.Add(key + "_error", error);
            }

        }
        // Signals GetFromKinect only after every block has an entry.
        RESULTS_FLAG = true;
    }
    
    public IEnumerator RegistrationCoroutine(ExperimentBlock meshBlock, RegCluster actualCluster)
    {
        // Cleared before starting so the caller cannot see the flag from the previous block.
        REGISTRATION_FLAG = false;
        StartCoroutine(
            registrar.RegisterMeshAgainstActual(
                meshBlock.yamlfile,
                meshBlock.Points(),
                meshBlock.SearchCluster(),
                actualCluster)
        );
        // Polls the registrar once per frame until its registration coroutine reports it is
        // finished.
        while (registrar.IsRegistering())
        {
            TICK++;
            yield return new WaitForSeconds(0.0f);
        }
        // Set before LAST_ANGLE, but with no yield in between, so the waiting coroutine resumes
        // only after LAST_ANGLE is updated.
        REGISTRATION_FLAG = true;
        
        Debug.Log("Reg angle: " + registrar.bestRotationByY.rotation.eulerAngles.y);
        // Only the Y component of the best rotation is kept for scoring.
        LAST_ANGLE = registrar.bestRotationByY.rotation.eulerAngles.y;
    }

    public void StoreResults(float timestamp, string timestring)
    {
        // The timestamp gets three decimals, e.g. 12.3456 becomes "12.346".
        string resultRow = timestamp.ToString("0.000") + "," + timestring;
        foreach (string key in RESULT_KEY_LIST)
        {
            try
            {
                // A missing key throws KeyNotFoundException, caught below so the row keeps its
                // column count with "error" in place.
                resultRow += "," + RESULT_VALUE_DICT[key];
            }
            catch
            {
                resultRow += ",error";
                Debug.Log("Result " + key + " missing from values.");
            }
        }
        File.AppendAllText(FILENAME, resultRow + "\n");
        
    }

    public void ResultsForColorBlock(Texture2D texture, Vector4 block1, Vector4 block2)
    {
        Vector4[] blocks = new Vector4[2];
        blocks[0] = block1;
        blocks[1] = block2;
        int blocksize = 0;
        // Inclusive pixel count of both rectangles: 346*141 + 341*141 = 48786 + 48081 = 96867 for
        // the colour blocks.
        blocksize += (int) (block1.y - block1.x + 1) * (int) (block1.w - block1.z + 1);
        blocksize += (int) (block2.y - block2.x + 1) * (int) (block2.w - block2.z + 1);
        
        float minIntensity = float.PositiveInfinity;
        float maxIntensity = float.NegativeInfinity;
        float meanIntensity = 0;

        float minValue = float.PositiveInfinity;
        float maxValue = float.NegativeInfinity;
        float meanValue = 0;

        float minDark = float.PositiveInfinity;
        float maxDark = float.NegativeInfinity;
        float meanDark = 0;

        for (int i=0; i<2; i++)
        {
            int xMin = (int)blocks[i].x;
            int xMax = (int)blocks[i].y;
            int zMin = (int)blocks[i].z;
            int zMax = (int)blocks[i].w;
            // x walks the columns and z is passed to GetPixel as the row coordinate.
            for (int x = xMin; x <= xMax; x++)
            {
                for (int z = zMin; z <= zMax; z++)
                {
                    Color pixel = texture.GetPixel(x, z);
                    float intensity = GetIntensity(pixel);
                    float value = GetValue(pixel);
                    float dark =GetDark(pixel);
                    meanIntensity += intensity;
                    minIntensity = Mathf.Min(minIntensity, intensity);
                    maxIntensity = Mathf.Max(maxIntensity, intensity);
                    meanValue += value;
                    minValue = Mathf.Min(minValue, value);
                    maxValue = Mathf.Max(maxValue, value);
                    meanDark += dark;
                    minDark = Mathf.Min(minDark, dark);
                    maxDark = Mathf.Max(maxDark, dark);
                }
            }
        }
        
        // Each mean is the running sum divided by the combined pixel count of both rectangles.
        float averageIntensity = meanIntensity / blocksize;
        float averageValue = meanValue / blocksize;
        float averageDark = meanDark / blocksize;
        
        RESULT_VALUE_DICT.Add("minIntensity", minIntensity);
        RESULT_VALUE_DICT.Add("maxIntensity", maxIntensity);
        RESULT_VALUE_DICT.Add("meanIntensity", averageIntensity);

        RESULT_VALUE_DICT.Add("minValue", minValue);
        RESULT_VALUE_DICT.Add("maxValue", maxValue);
        RESULT_VALUE_DICT.Add("meanValue", averageValue);

        RESULT_VALUE_DICT.Add("minDark", minDark);
        RESULT_VALUE_DICT.Add("maxDark", maxDark);
        RESULT_VALUE_DICT.Add("meanDark", averageDark);
    }

    public void ResultsForInfraredBlock(Texture2D texture, Vector4 block1, Vector4 block2)
    {
        Vector4[] blocks = new Vector4[2];
        blocks[0] = block1;
        blocks[1] = block2;
        int blocksize = 0;
        // For the infrared blocks, 117*44 + 118*44 = 5148 + 5192 = 10340 pixels.
        blocksize +=
            (int) (block1.y - block1.x + 1) * (int) (block1.w - block1.z + 1);
        blocksize +=
            (int) (block2.y - block2.x + 1) * (int) (block2.w - block2.z + 1);

        float minInfrared = float.PositiveInfinity;
        float maxInfrared = float.NegativeInfinity;
        float meanInfrared = 0;

        for (int i = 0; i < 2; i++)
        {
            int xMin = (int) blocks[i].x;
            int xMax = (int) blocks[i].y;
            int zMin = (int) blocks[i].z;
            int zMax = (int) blocks[i].w;
            for (int x = xMin; x <= xMax; x++)
            {
                for (int z = zMin; z <= zMax; z++)
                {
                    // Only the red channel is read from the infrared texture.
                    float infrared = texture.GetPixel(x, z).r;
                    meanInfrared += infrared;
                    minInfrared = Mathf.Min(minInfrared, infrared);
                    maxInfrared = Mathf.Max(maxInfrared, infrared);
                }
            }
        }

        float averageInfrared = meanInfrared / blocksize;

        RESULT_VALUE_DICT.Add("minInfrared", minInfrared);
        RESULT_VALUE_DICT.Add("maxInfrared", maxInfrared);
        RESULT_VALUE_DICT.Add("meanInfrared", averageInfrared);
    }

    public float GetIntensity(Color pixel)
    {
        // Plain average of the three channels, e.g. (0.9, 0.3, 0.0) gives 0.4.
        return (pixel.r + pixel.g + pixel.b) / 3;
    }

    public float GetValue(Color pixel)
    {
        // The largest channel, as in HSV value.
        return Mathf.Max(pixel.r, pixel.g, pixel.b);
    }

    public float GetDark(Color pixel)
    {
        // The smallest channel, so a high value means no channel is dark.
        return Mathf.Min(pixel.r, pixel.g, pixel.b);
    }

    private void TextureToFile(Texture2D texture, string filename, Vector4 block1, Vector4 block2, Color32 highlight)
    {
        // Both rectangles zero means no highlight; otherwise both are filled with the highlight
        // colour in the texture itself before it is encoded.
        bool nullBlocks = block1.Equals(Vector4.zero) && block2.Equals(Vector4.zero);
        if (!nullBlocks)
        {
            // Width and height are inclusive pixel counts, matching the statistics methods.
            int w1 = (int) (block1.y - block1.x + 1);
            int h1 = (int) (block1.w - block1.z + 1);
            int b1 = w1 * h1;
            Color32[] p1 = new Color32[b1];
            for (int i = 0; i < b1; i++)
            {
                p1[i] = highlight;
            }
            texture.SetPixels32((int) block1.x, (int) block1.z, w1, h1, p1);

            int w2 = (int) (block2.y - block2.x + 1);
            int h2 = (int) (block2.w - block2.z + 1);
            int b2 = w2 * h2;
            Color32[] p2 = new Color32[b2];
            for (int i = 0; i < b2; i++)
            {
                p2[i] = highlight;
            }
            texture.SetPixels32((int) block2.x, (int) block2.z, w2, h2, p2);
        }


        byte[] bytes = texture.EncodeToPNG();
        // Overwrites any existing file with that name.
        File.WriteAllBytes(filename, bytes);
    }
}
